namespace PELBETOR.Entity.Enum.Hos
{
    /// <summary>
    /// Cột danh mục cls dùng làm mã dịch vụ BYT: macls_byt hoặc macls_byt_qd7603.
    /// </summary>
    public enum v_ColValue
    {
        macls_byt,
        macls_byt_qd7603
    }
}
