// Stand-in for the maker's licence server (the hosted list of licensed hospitals): it always
// refuses, so XFrmUpload takes its customers from the cached file or DSKhachHang.
using System;
using System.Collections.Generic;

namespace PELBETOR.Model.Heroku
{
    public class License
    {
        public string MaBVBH { get; set; }
        public string TenBV { get; set; }
    }

    public class PELBETORLicense_AD
    {
        public List<License> lstPELBETORLicense => throw new Exception("Máy chủ bản quyền từ chối.");
    }
}
