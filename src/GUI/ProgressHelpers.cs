/*
 * Declares a delegate type that takes one string and returns nothing.
 */
namespace AsmUp.GUI
{
    public delegate void SendTextMessage(string message);
}
