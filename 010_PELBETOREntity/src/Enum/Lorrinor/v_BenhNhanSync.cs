namespace PELBETOR.Entity.Enum.Lorrinor
{
    /// <summary>
    /// Trạng thái đồng bộ bệnh nhân so với lần đồng bộ trước.
    /// </summary>
    public enum v_BenhNhanSync
    {
        None,
        Delete,
        New,
        Edit,
        SyncInsert = New,
        SyncUpdate = Edit,
    }
}
