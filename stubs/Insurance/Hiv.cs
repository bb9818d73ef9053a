// Replacement of the HIV data receiver (stubs/Insurance), not its code: the WCF service that the Adapter's
// DataSender (006 src/DataTransferLib) sends the Lorrinor packages to, with the sender's binding (MTOM,
// username-over-SSL message security) and its one operation. It checks the account against
// Insurance.Hiv.json, unpacks the gzipped package, keeps it under <data folder>/Hiv/<account>/ and answers a
// ket_qua read from it. Its certificate Insurance.Hiv.pfx (no password) was made for this replacement only.
// Mono's WCF does not carry this binding (see the README): the service opens there, but no Mono client reaches it.
using System;
using System.Collections.Generic;
using System.IdentityModel.Selectors;
using System.IdentityModel.Tokens;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Security;
using System.Text;
using System.Xml.Linq;
using System.Xml.Serialization;

[ServiceContract]
public interface IDataReceiver
{
    [OperationContract]
    string SendData(byte[] compressed, short packageType);
}

public class ket_qua
{
    public string ma_ket_qua { get; set; }
    public string ngay { get; set; }
    public string ds_loi { get; set; }
}

public class HivAccount
{
    public string taikhoan { get; set; }
    public string matkhau { get; set; }
}

[ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
public class Hiv : UserNamePasswordValidator, IDataReceiver
{
    readonly string folder;
    readonly List<HivAccount> accounts;

    Hiv(string folder, List<HivAccount> accounts)
    {
        this.folder = folder;
        this.accounts = accounts;
    }

    /// <summary>Opens the receiver at url (e.g. http://localhost:8745/hiv), keeping what it receives under folder/Hiv.</summary>
    public static ServiceHost Start(string folder, string url)
    {
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        using (var json = File.OpenRead(Path.Combine(dir, "Insurance.Hiv.json")))
        {
            var receiver = new Hiv(Path.Combine(folder, "Hiv"), (List<HivAccount>)new DataContractJsonSerializer(typeof(List<HivAccount>)).ReadObject(json));
            var host = new ServiceHost(receiver);
            var binding = new CustomBinding(new MtomMessageEncodingBindingElement(), SecurityBindingElement.CreateUserNameForSslBindingElement(), new HttpTransportBindingElement { MaxReceivedMessageSize = int.MaxValue });
            host.AddServiceEndpoint(typeof(IDataReceiver), binding, new Uri(url));
            var credentials = new ServiceCredentials();
            credentials.ServiceCertificate.Certificate = new X509Certificate2(Path.Combine(dir, "Insurance.Hiv.pfx"), "", X509KeyStorageFlags.Exportable);
            credentials.UserNameAuthentication.UserNamePasswordValidationMode = UserNamePasswordValidationMode.Custom;
            credentials.UserNameAuthentication.CustomUserNamePasswordValidator = receiver;
            host.Description.Behaviors.Remove<ServiceCredentials>();
            host.Description.Behaviors.Add(credentials);
            host.Open();
            Console.WriteLine("Insurance: {0}", url);
            return host;
        }
    }

    public override void Validate(string userName, string password)
    {
        if (!accounts.Any(x => x.taikhoan == userName && x.matkhau == password)) throw new SecurityTokenException("Sai tài khoản hoặc mật khẩu.");
    }

    /// <summary>A readable package (root goi_du_lieu_kcb, each benh_nhan with its ma_bn) is kept and answered 1; else 0 with the faults.</summary>
    public string SendData(byte[] compressed, short packageType)
    {
        var now = DateTime.Now;
        var errors = new List<string>();
        XDocument package = null;
        try
        {
            using (var zip = new GZipStream(new MemoryStream(compressed), CompressionMode.Decompress))
                package = XDocument.Load(zip);
            if (package.Root.Name.LocalName != "goi_du_lieu_kcb") errors.Add("Gói không phải goi_du_lieu_kcb: " + package.Root.Name.LocalName);
            errors.AddRange(package.Descendants("benh_nhan").Where(x => string.IsNullOrEmpty((string)x.Element("ma_bn"))).Select(x => "benh_nhan thiếu ma_bn: " + (string)x.Element("ho_ten")));
        }
        catch (Exception ex)
        {
            errors.Add("Không đọc được gói: " + ex.Message);
        }
        if (errors.Count == 0)
        {
            string dir = Path.Combine(folder, ServiceSecurityContext.Current.PrimaryIdentity.Name);
            Directory.CreateDirectory(dir);
            package.Save(Path.Combine(dir, (string)package.Root.Element("ma_cskcb") + "_" + now.ToString("yyyyMMddHHmmssfff") + "_" + packageType + ".xml"));
        }
        var reply = new ket_qua { ma_ket_qua = errors.Count == 0 ? "1" : "0", ngay = now.ToString("dd/MM/yyyy HH:mm:ss"), ds_loi = string.Join("; ", errors) };
        var writer = new StringWriter();
        new XmlSerializer(typeof(ket_qua)).Serialize(writer, reply);
        return writer.ToString();
    }
}
