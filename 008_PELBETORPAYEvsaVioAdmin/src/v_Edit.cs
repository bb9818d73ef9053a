namespace PELBETOR.PAY.EvsaVio.Admin
{
    /// <summary>Chế độ của form và các control tùy chọn: sửa được hoặc chỉ xem.</summary>
    public enum v_Edit
    {
        Edit,
        NoEdit
    }
}
