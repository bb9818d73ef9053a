using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using PELBETOR.Entity.Enum;
using System;

namespace PELBETOR.Entity.HosFees.Hddt
{
    [Serializable]
    public enum V_KindFormThuphi
    {
        /// <summary>
        /// Form thu ngoại trú
        /// </summary>
        Ngoaitru,

        /// <summary>
        /// Form thu bán ngoại trú
        /// </summary>
        BANgoaitru,

        /// <summary>
        /// Form thu nội trú
        /// </summary>
        Noitru,

        /// <summary>
        /// Form thu "Đồng bộ Cuối ngày"
        /// </summary>
        FormDongboCuoingay,

        /// <summary>
        /// NoneConfig is last, value 4, so it is not the default. default(V_KindFormThuphi) is
        /// Ngoaitru.
        /// </summary>
        NoneConfig
    }
}
