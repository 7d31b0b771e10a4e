/*
 * Contract for building a queue of wizard pages from the available pages and a StarrySky.
 */
using System.Collections.Generic;

namespace AsmUp.Wizards
{
    public interface IProphet
    {

        Queue<WizardPage> Prophecy(List<WizardPage> avialable, StarrySky sky);  
    }
}
