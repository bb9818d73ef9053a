/*
 * The distinct values are 0 to 4. Default and NoSend alias NotUse, and the other names alias
 * UserCreateThuchi (1) or UserSendInvoice (2).
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PELBETOR.Entity.HosFees.Hddt
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum v_UserCreateInvoice
    {
        NotUse,

        UserCreateThuchi,

        UserSendInvoice,
        UserCreate = UserCreateThuchi,
        AsUserPaymentThuchi = UserCreateThuchi,
        UserLogin = UserSendInvoice,
        Default = NotUse,
        taikhoantong = 3,
        taikhoannganvien = 4,
        NoSend = NotUse,
        SendUserName = UserCreateThuchi,
        SendCurrentUserName = UserSendInvoice,
    }
}
