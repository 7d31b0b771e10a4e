/*
 * An empty class that holds no state and has only a public parameterless constructor.
 */
namespace AsmUp.Wizards
{
    public class StarrySky
    {
        public StarrySky()
        {
        }
    }
}
