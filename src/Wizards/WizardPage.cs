namespace AsmUp.Wizards
{
    /// <summary>
    /// One page that IProphet.Prophecy chooses and orders; it carries no state.
    /// </summary>
    public class WizardPage
    {
    }
}
