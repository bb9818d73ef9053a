/*
 * Serializable enum of three request names, numbered zero to two.
 */
using System;

namespace PELBETOR.Adapter.HosFees.Hddt.Viettak
{
    [Serializable]
    public enum V_RequestApi
    {
        ImportAndPublishInv, CancelInvoiceAction, DownloadInvPDFFkey
    }
}
