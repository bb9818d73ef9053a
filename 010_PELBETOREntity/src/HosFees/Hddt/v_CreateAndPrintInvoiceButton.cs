/*
 * NoUse is 0, the default. The two print modes follow at 1 and 2.
 */
using System;

namespace PELBETOR.Entity.HosFees.Hddt
{
    [Serializable]
    public enum v_CreateAndPrintInvoiceButton
    {
        NoUse,

        CreateAndPrintPdf,

        CreateAndPrintPdfRepresentation
    }
}
