/*
 * InMain is 0, the default value, and InBackground is 1.
 */
using System;

namespace PELBETOR.Entity.HosFees.Hddt
{
    [Serializable]
    public enum v_CreateAndPrintInvoiceButtonByProcess
    {
        InMain,

        InBackground
    }
}
