/*
 * Builds one QD130 insurance dossier from the loaded patient data, wraps it in a GIAMDINHHS
 * envelope and sends it on. genAllXML4750 fills any unset XML01–XML15 part and recomputes XML01's
 * totals from the drug (XML2) and service (XML3) lines. exportQD130Hoso then serializes each part
 * into a base64 FILEHOSO entry, strips namespaces and may sign the result. ServicesSendHoso4750
 * submits that text through AGiamDinhAPI and records the outcome on xml130.psxml, while the other
 * entry points post it elsewhere or return a signed copy. The envelope is cached in
 * fGIAMDINHHS4750, which exportQD130Hoso clears first so entries do not pile up across calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using System.Windows.Forms;
using System.Net;



using Newtonsoft.Json;

using PELBETOR.Common;

using PELBETOR.Entity;

using EntitiesFPT = PELBETOR.Entity.HosBHXH.EGiamDinh;
using EFPTOption = PELBETOR.Entity.HosBHXH.EOptionBHXH;

using DH.ChuKySo;


using PELBETOR.Adapter.HosBHXH;

using System.Xml.Serialization;
using System.Xml.Linq;
using PELBETOR.ClsPostgres;

using RestSharp;
using Newtonsoft.Json.Linq;

namespace PELBETOR.Adapter.HosBHXH
{
	public partial class AGiamDinh
    {
		#region ITGROUP4750

		/// <summary>
		/// Returns true only when the reply has maKetQua "200" and a non-empty maGiaoDich. A
		/// missing MA_LK, MA_BENH or TEN_BENH, or an empty export, returns false before anything is
		/// sent or written.
		/// </summary>
		public bool ServicesSendHoso4750(PELBETOR.Entity.Enum.BHXH.v_LoadDataFor v_LoadDataForDT)
		{
			try
			{
				// loadData runs first because the filter below and the export both read the lists
				// and TONG_HOP it fills.
				loadData();
				if (v_LoadDataForDT == Entity.Enum.BHXH.v_LoadDataFor.IN_DON_THUOC_TU_XML)
				{
					// When printing a prescription from XML, only service and drug lines with
					// PHAM_VI 1 are kept before the export runs.
					if (DSACH_CHI_TIET_DVKT.IsNotNull() && DSACH_CHI_TIET_DVKT.CHI_TIET_DVKT.IsNotNullAndAny())
					{
						DSACH_CHI_TIET_DVKT.CHI_TIET_DVKT = DSACH_CHI_TIET_DVKT.CHI_TIET_DVKT.Where(x => x.PHAM_VI == 1).ToList();
					}
					if (DSACH_CHI_TIET_THUOC.IsNotNull() && DSACH_CHI_TIET_THUOC.CHI_TIET_THUOC.IsNotNullAndAny())
					{
						DSACH_CHI_TIET_THUOC.CHI_TIET_THUOC = DSACH_CHI_TIET_THUOC.CHI_TIET_THUOC.Where(x => x.PHAM_VI == 1).ToList();
					}
				}
				var strQD130 = exportQD130Hoso();


				if (TONG_HOP.MA_LK.IsEmpty()) return false;
				if (TONG_HOP.MA_BENH.IsEmpty()) return false;
				if (TONG_HOP.TEN_BENH.IsEmpty()) return false;
				if (strQD130.IsEmpty()) return false;

				var apiNew = new AGiamDinhAPI(true);

				var contentJSON = "";
				// A thrown send error becomes the reply text, so it falls into the failure branch
				// and is stored as the error message instead of skipping the update.
				try
				{
					contentJSON = apiNew.guiHoSoXmlQD130(strQD130);
				}
				catch (Exception ext)
				{
					contentJSON = ext.Message;
				}

				#region 
				var maketqua = contentJSON.JSON_GetStringValueOrEmpty("maKetQua");
				var magiaodich = contentJSON.JSON_GetStringValueOrEmpty("maGiaoDich");

				// For example, a reply with maKetQua "200" and a maGiaoDich value counts as sent;
				// a "200" without a transaction code does not.
				var isOK = (maketqua == "200" && magiaodich.IsNotEmpty());
				#endregion

				var sqlUpdate = "";
				var sqlParams = new System.Collections.Hashtable();
				// ma_lk is set to its own value so the SET clause always has one item and each
				// branch can append with a leading comma.
				sqlUpdate += $" UPDATE xml130.psxml SET ma_lk=@ma_lk ";
				sqlParams.Add("@ma_lk", TONG_HOP.MA_LK);
				// A failure adds one to hoso_error (null counted as 0) and stores the raw reply. A
				// success adds one to daguibhxh instead. The row is chosen by ServicesSendOKWHERE.
				if (!isOK)
				{
					sqlUpdate += $" , hoso_error = COALESCE(hoso_error,0) + 1, hoso_error_message = @hoso_error_message ";
					sqlParams.Add("@hoso_error_message", contentJSON ?? "");
				}
				else
				{
					sqlUpdate += $" , daguibhxh = COALESCE(daguibhxh,0) + 1 ";
				}

				sqlUpdate += $" {ServicesSendOKWHERE()}; ";
				CmdPgSQL.ExecuteSQL(sqlUpdate, sqlParams);

				return isOK;

			}
			catch (Exception ex)
			{
				throw ex.AddString("ServicesSendCheckInBy:::" + ex.Message);
			}
		}

		/// <summary>
		/// Returns false without exporting when GuiByBHXH is off. Otherwise it exports and checks
		/// the same required fields as ServicesSendHoso4750. It returns true once
		/// sendHoso_hososuckhoeViettel returns.
		/// </summary>
		public bool ServicesSendHososuckhoeViettel()
		{
			try
			{
				if (!optionBHXH.hososuckhoe_Viettel.GuiByBHXH)
					return false;
				var strQD130 = exportQD130Hoso();

				if (TONG_HOP.MA_LK.IsEmpty()) return false;
				if (TONG_HOP.MA_BENH.IsEmpty()) return false;
				if (TONG_HOP.TEN_BENH.IsEmpty()) return false;
				if (strQD130.IsEmpty()) return false;

				sendHoso_hososuckhoeViettel(
					baseUrl: "https://api.hososuckhoe.com.vn"
					, resourcePath: "api/v1/dataexchange/upload130"
					, loginPath: "api/v1/resource/authentication/login"
					, username: "", password: "");

				return true;

			}
			catch (Exception ex)
			{
				throw ex.AddString("ServicesSendHososuckhoeViettel:::" + ex.Message);
			}
		}

		/// <summary>
		/// When the text holds an XML declaration, returns the second piece after splitting on
		/// "?&gt;", so "&lt;?xml version=\"1.0\"?&gt;&lt;A/&gt;" becomes "&lt;A/&gt;".
		/// </summary>
		private string removeXMLVersionForce(string serialXML)
		{
			if (serialXML.Contains("xml version")
				&&
				serialXML.Contains("?>"))
			{
				return serialXML.split("?>")[1];
			}
			else return serialXML;
		}

		/// <summary>
		/// ex.ToString() includes inner exceptions and the stack trace, and both sides are
		/// uppercased, so the match ignores case.
		/// </summary>
		private bool isErrorDoesnotexist(Exception ex)
		{
			return ex.ToString().ToUpper().Contains("does not exist".ToUpper());
		}

		/// <summary>
		/// Builds the envelope lazily for one dossier: MACSKCB comes from mabvbh, the unit
		/// signature is empty and the FILEHOSO list starts empty.
		/// </summary>
		private EntitiesFPT.GIAMDINHHS GIAMDINHHS4750
		{
			get
			{
				if (fGIAMDINHHS4750.IsNull())
				{
					fGIAMDINHHS4750 = new EntitiesFPT.GIAMDINHHS()
					{
						THONGTINDONVI = new EntitiesFPT.THONGTINDONVI()
						{
							MACSKCB = mabvbh
						},
						CHUKYDONVI = "",
						THONGTINHOSO = new EntitiesFPT.THONGTINHOSO()
						{
							DANHSACHHOSO = new EntitiesFPT.DANHSACHHOSO()
							{
								HOSO = new EntitiesFPT.HOSO()
								{
									FILEHOSO = new List<EntitiesFPT.FILEHOSO>()
								}
							}
						}
					};
					// NGAYLAP keeps the first 8 characters, the yyyyMMdd part of a yyyyMMddHHmm
					// NGAY_TTOAN. A non-empty value shorter than 8 characters makes Substring
					// throw.
					if (TONG_HOP.NGAY_TTOAN.IsNotEmpty())
						fGIAMDINHHS4750.THONGTINHOSO.NGAYLAP = TONG_HOP.NGAY_TTOAN.Substring(0, 8);
					else fGIAMDINHHS4750.THONGTINHOSO.NGAYLAP = "";
					fGIAMDINHHS4750.THONGTINHOSO.SOLUONGHOSO = 1;
				}
				return fGIAMDINHHS4750;
			}
		}

		/// <summary>
		/// Appends one serialized part to the cached envelope and ignores a null object or an empty
		/// type name. The entry stores the type uppercased, but the XML6 and XML13 checks compare
		/// the name exactly as passed.
		/// </summary>
		private void addFILEHOSO(object objXML, string LOAIHOSO = "XML1")
		{
			if (objXML.IsNull()) return;
			if (LOAIHOSO.IsEmpty()) return;
			EntitiesFPT.FILEHOSO item = new EntitiesFPT.FILEHOSO()
			{
				LOAIHOSO = LOAIHOSO.ToUpper()
			};

			var strxml = objXML.toSerializeXmlBHXHAutoCDDataByGPT();


			// Outside the XML6 record load mode, four tags are removed from XML6 before encoding.
			if (LOAIHOSO == "XML6" && vLoadDataFor != Entity.Enum.BHXH.v_LoadDataFor.IN_XML6_HS_BA_THUOC___DICH_VU___TONGHOP)
            {
				strxml = strxml.XMLRemoveTagByTagName("KQ_SANG_LOC_LAO").XMLRemoveTagByTagName("LY_DO_KET_THUC_DIEU_TRI").XMLRemoveTagByTagName("NGAY_TAI_KHAM").XMLRemoveTagByTagName("MA_BENH_KT");
			}

			if(LOAIHOSO == "XML13")
            {
				// XML13 drops the two name tags under IsUse3176, and otherwise drops the
				// transfer-facility and status tags.
				if (IsUse3176)
				{
					strxml = strxml.XMLRemoveTagByTagName("TEN_DICH_VU").XMLRemoveTagByTagName("TEN_THUOC");
				}
				else
                {
					strxml = strxml.XMLRemoveTagByTagName("MA_CSKCB_DI").XMLRemoveTagByTagName("MA_CSKCB_DEN").XMLRemoveTagByTagName("TINH_TRANG_CT");
				}
            }


			// The exact utf-8 declaration is removed first, then any other declaration left,
			// before the text is base64-encoded.
			item.NOIDUNGFILE = removeXMLVersionForce(strxml.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "")).toBase64();
			GIAMDINHHS4750.THONGTINHOSO.DANHSACHHOSO.HOSO.FILEHOSO.Add(item);
		}

		/// <summary>
		/// A part is generated only when its field is null, so parts set earlier are reused as they
		/// are.
		/// </summary>
		private void genAllXML4750(PELBETOR.Entity.Enum.BHXH.v_LoadDataFor vLoadDataForDT)
		{
			if (TONG_HOP.IsNull()) return;

			ChangeXmlMaBenhTenBenh();

			if (XML014750.IsNull()) XML014750 = gen4750_XML01();
			if (XML024750.IsNull()) XML024750 = gen4750_XML02();
			if (XML034750.IsNull()) XML034750 = gen4750_XML03();
			if (XML044750.IsNull()) XML044750 = gen4750_XML04(vLoadDataForDT);
			if (XML054750.IsNull()) XML054750 = gen4750_XML05();
			if (XML064750.IsNull()) XML064750 = gen4750_XML06();
			if (XML074750.IsNull()) XML074750 = gen4750_XML07();
			if (XML084750.IsNull()) XML084750 = gen4750_XML08();
			if (XML094750.IsNull()) XML094750 = gen4750_XML09();
			if (XML104750.IsNull()) XML104750 = gen4750_XML10();
			if (XML114750.IsNull()) XML114750 = gen4750_XML11();
			if (XML134750.IsNull()) XML134750 = gen4750_XML13();
			if (XML144750.IsNull()) XML144750 = gen4750_XML14();
			if (XML154750.IsNull()) XML154750 = gen4750_XML15();

			#region update XML01
			// The totals are zeroed before summing, so calling this again does not add the same
			// lines twice.
			XML014750.T_TONGCHI_BH = 0;
			XML014750.T_TONGCHI_BV = 0;
			XML014750.T_BNTT = 0;
			XML014750.T_VTYT = 0;
			XML014750.T_BHTT = 0;
			XML014750.T_BNCCT = 0;
			XML014750.T_THUOC = 0;
			if (XML024750.IsNotNull() && XML024750.DSACH_CHI_TIET_THUOC.IsNotNull() && XML024750.DSACH_CHI_TIET_THUOC.CHI_TIET_THUOC.IsNotNullAndAny())
			{

				XML014750.T_TONGCHI_BH += XML024750.DSACH_CHI_TIET_THUOC.CHI_TIET_THUOC.Sum(x => x.THANH_TIEN_BH);
				XML014750.T_TONGCHI_BV += XML024750.DSACH_CHI_TIET_THUOC.CHI_TIET_THUOC.Sum(x => x.THANH_TIEN_BV);
				XML014750.T_BNTT += XML024750.DSACH_CHI_TIET_THUOC.CHI_TIET_THUOC.Sum(x => x.T_BNTT);
				XML014750.T_BHTT += XML024750.DSACH_CHI_TIET_THUOC.CHI_TIET_THUOC.Sum(x => x.T_BHTT);
				XML014750.T_BNCCT += XML024750.DSACH_CHI_TIET_THUOC.CHI_TIET_THUOC.Sum(x => x.T_BNCCT);
				
				// T_THUOC sums the drug lines' hospital amount (THANH_TIEN_BV), not the insured
				// amount.
				XML014750.T_THUOC += XML024750.DSACH_CHI_TIET_THUOC.CHI_TIET_THUOC.Sum(x => x.THANH_TIEN_BV);
				
			}
			if (XML034750.IsNotNull() && XML034750.DSACH_CHI_TIET_DVKT.IsNotNull() && XML034750.DSACH_CHI_TIET_DVKT.CHI_TIET_DVKT.IsNotNullAndAny())
			{
				XML014750.T_TONGCHI_BH += XML034750.DSACH_CHI_TIET_DVKT.CHI_TIET_DVKT.Sum(x => x.THANH_TIEN_BH);
				XML014750.T_TONGCHI_BV += XML034750.DSACH_CHI_TIET_DVKT.CHI_TIET_DVKT.Sum(x => x.THANH_TIEN_BV);
				XML014750.T_BNTT += XML034750.DSACH_CHI_TIET_DVKT.CHI_TIET_DVKT.Sum(x => x.T_BNTT);
				XML014750.T_BHTT += XML034750.DSACH_CHI_TIET_DVKT.CHI_TIET_DVKT.Sum(x => x.T_BHTT);
				XML014750.T_BNCCT += XML034750.DSACH_CHI_TIET_DVKT.CHI_TIET_DVKT.Sum(x => x.T_BNCCT);
				// MA_NHOM is wrapped in pipes and looked up in "|10|11|", so groups 10 and 11
				// count as supplies while group 1 ("|1|") does not.
				var linqVTYT = XML034750.DSACH_CHI_TIET_DVKT.CHI_TIET_DVKT.Where(x =>
					("|10|11|").Contains(x.MA_NHOM.addBothfixString("|"))
				);
				if (linqVTYT.Any()) XML014750.T_VTYT += linqVTYT.Sum(x => x.THANH_TIEN_BV);
			}

			// These totals are rounded to 2 decimals with midpoint values rounded away from zero.
			XML014750.T_BNTT = XML014750.T_BNTT.toRound(2, MidpointRounding.AwayFromZero);
			XML014750.T_TONGCHI_BH = XML014750.T_TONGCHI_BH.toRound(2, MidpointRounding.AwayFromZero);
			XML014750.T_TONGCHI_BV = XML014750.T_TONGCHI_BV.toRound(2, MidpointRounding.AwayFromZero);
			XML014750.T_VTYT = XML014750.T_VTYT.toRound(2, MidpointRounding.AwayFromZero);
			XML014750.T_THUOC = XML014750.T_THUOC.toRound(2, MidpointRounding.AwayFromZero);

			// In the HIV XML6 load mode, MA_HSBA is taken from the first XML6 record's mabenhan.
			if(vLoadDataFor == Entity.Enum.BHXH.v_LoadDataFor.XML6__TAU_TONGHOP__HISV4 && XML064750.IsNotNull() && XML064750.DSACH_HO_SO_BENH_AN_CHAM_SOC_VA_DIEU_TRI_HIV_AIDS.IsNotNull() && XML064750.DSACH_HO_SO_BENH_AN_CHAM_SOC_VA_DIEU_TRI_HIV_AIDS.LISTXML6.IsNotNullAndAny())
            {
				XML014750.MA_HSBA = XML064750.DSACH_HO_SO_BENH_AN_CHAM_SOC_VA_DIEU_TRI_HIV_AIDS.LISTXML6.First().mabenhan;
			}
			#endregion

			// Psxml keeps the identity keys of this dossier, and ngay_ttoan is parsed from the
			// yyyyMMddHHmm settlement time.
			this.Psxml = new Entity.HosBHXH.QD130.Psxml()
			{
				loaihosokcb = this.loaiHSKCB.toVString()
				,
				maba = this.maba
				,
				mabn = this.mabn
				,
				makb = this.makb
				,
				mabattconbh2 = this.mabattconbh2
				,
				ma_lk = XML014750.MA_LK
				,
				nam_qt = XML014750.NAM_QT
				,
				thang_qt = XML014750.THANG_QT
				,
				ngay_ttoan = XML014750.NGAY_TTOAN.toDateTime("yyyyMMddHHmm")
			};
		}

		


		/// <summary>
		/// Clearing the cached envelope first means each call builds a fresh FILEHOSO list. The
		/// result is empty when there is no TONG_HOP.
		/// </summary>
		public string exportQD130Hoso()
		{
			fGIAMDINHHS4750 = null;
			genAllXML4750(this.vLoadDataForDT);
			if (TONG_HOP.IsNull()) return "";
			var dic = new Dictionary<string, object>();


			#region xml2-xml15

			if (XML024750.IsNotNull()) dic.Add("XML2", XML024750);
			if (XML034750.IsNotNull()) dic.Add("XML3", XML034750);
			if (XML044750.IsNotNull()) dic.Add("XML4", XML044750);
			if (XML054750.IsNotNull()) dic.Add("XML5", XML054750);
			if (XML064750.IsNotNull())
				dic.Add("XML6", XML064750);
			if (XML074750.IsNotNull()) dic.Add("XML7", XML074750);
			if (XML084750.IsNotNull()) dic.Add("XML8", XML084750);
			if (XML094750.IsNotNull()) dic.Add("XML9", XML094750);
			if (XML104750.IsNotNull()) dic.Add("XML10", XML104750);
			if (XML114750.IsNotNull()) dic.Add("XML11", XML114750);
			if (XML134750.IsNotNull()) dic.Add("XML13", XML134750);
			if (XML144750.IsNotNull()) dic.Add("XML14", XML144750);
			if (XML154750.IsNotNull()) dic.Add("XML15", XML154750);
			#endregion

			// XML1 goes first under the default type "XML1", and the other parts follow in the
			// order they were added to the dictionary.
			addFILEHOSO(XML014750);

			foreach (var item in dic)
			{
				addFILEHOSO(item.Value, item.Key);
			}


			var xml = GIAMDINHHS4750.toSerializeXmlBHXHAutoCDDataByGPT(true);
			// Everything up to the end of the schema namespace declaration is replaced with a bare
			// <GIAMDINHHS> tag, which drops the root's attributes.
			if(xml.Contains("XMLSchema\">")) xml = "<GIAMDINHHS>" + xml.split("XMLSchema\">")[1];

			if (xml.Contains("\"?>")) xml = xml.split("\"?>")[1];

			// Namespaces are stripped by rebuilding every element under its local name.
			xml = RemoveAllNamespaces(xml);


			// Signing happens here only for this option. The signer takes and returns base64.
			if (this.optionBHXH.V_KYSO_XML == Entity.HosBHXH.V_KYSO_XML.KYSO_FILE_PDF_RIENG1BIENBAN4750)
			{
				xml = KySoXML.KySoXmlBHXH(xml.toBase64())
					.fromBase64();
			}
			return xml;
		}

		/// <summary>
		/// Uses built-in defaults that any non-empty apiUrl, username or password in a .env.json
		/// beside the executable overrides. It gets an OAuth token, posts the dossier as
		/// JSON-bodied text and returns the raw reply body, printing progress to the console.
		/// </summary>
		public string sendHIV()
		{
			var apiUrl = "https://qd130vapi.globits.net";
			var username = "";
			var password = "";
			if (File.Exists(PELBETOR.Common.ClsAppRun.pathExeRuning + ".env.json"))
			{
				var pathEnvAPI = PELBETOR.Common.ClsAppRun.pathExeRuning + ".env.json";
				var envContent = File.ReadAllText(pathEnvAPI);
				if (envContent.GetValueJSONByPathForce("apiUrl") != "")
					apiUrl = envContent.GetValueJSONByPathForce("apiUrl");

				if (envContent.GetValueJSONByPathForce("username") != "")
					username = envContent.GetValueJSONByPathForce("username");

				if (envContent.GetValueJSONByPathForce("password") != "")
					password = envContent.GetValueJSONByPathForce("password");
			}


			var conetnt = exportQD130Hoso();

			var client = new RestClient(apiUrl);

			var request = new RestRequest("/oauth/token", Method.POST);
			request.AddHeader("Content-Type", "application/x-www-form-urlencoded");

			var mapUserCBT = new Dictionary<string, string[]> {
				{"92003", new string[] {"user_92003", "<PASSWORD>"}}
				, {"92004", new string[] {"user_92004", "<PASSWORD>"}}
				, {"92006", new string[] {"user_92006", "<PASSWORD>"}}
				, {"92005", new string[] {"user_92005", "<PASSWORD>"}}
				, {"92007", new string[] {"user_92007", "<PASSWORD>"}}
				, {"92010", new string[] {"user_92010", "<PASSWORD>"}}
            };

			// With no configured username, credentials are picked by TONG_HOP.MA_CSKCB, and a code
			// not in the map throws KeyNotFoundException.
			request.AddParameter("username", username.IsEmpty() ? mapUserCBT[TONG_HOP.MA_CSKCB][0] : username);
			request.AddParameter("password", password.IsEmpty() ? mapUserCBT[TONG_HOP.MA_CSKCB][1] : password);

			var message = "";


			// The "{0}" placeholder is filled with message, and the leading \r lets the second
			// Write overwrite the first line with the result.
			var msg = $"\r       {apiUrl}/oauth/token "+"{0}: "+ username + "...";
			Console.Write(msg, message);

			IRestResponse response = client.ExecuteAsPost(request, "POST");

			// An empty token does not stop the flow; the submit still goes out with a bare "Bearer
			// " header.
			var token = response.Content.GetValueJSONByPathForce("access_token");

			if (token != "") message = ": OK"; else message = response.Content;
			Console.Write(msg, message);

			Console.WriteLine();
			message = "";
			msg = $"\r       /api/insuranceAssessmentReport/submitInsuranceAssessment "+"{0}:...";
			Console.Write(msg, message);

			
			request = new RestRequest("/api/insuranceAssessmentReport/submitInsuranceAssessment", Method.POST);
			request.AddHeader("Content-Type", "application/json");
			request.AddHeader("Accept", "application/json, text/plain, */*");
			request.AddHeader("Authorization", $"Bearer " + token);
			request.AddParameter("application/json", conetnt, ParameterType.RequestBody);
			
			response = client.ExecuteAsPost(request, "POST");
			// A reply without a status field is shown as "ERROR", but the full body is still
			// returned.
			message = response.Content.GetValueJSONByPathForce("status");
			if (message == "") message = "ERROR";
			
			Console.Write(msg, message);
			Console.WriteLine();


			return response.Content;
		}

		public static string RemoveAllNamespaces(string xmlDocument)
		{
			XElement xmlDocumentWithoutNs = RemoveAllNamespaces(XElement.Parse(xmlDocument));

			return xmlDocumentWithoutNs.ToString();
		}
		/// <summary>
		/// A leaf is rebuilt with its value and attributes. An element with children is rebuilt
		/// from its children only, so its own attributes and any mixed text are dropped.
		/// </summary>
		private static XElement RemoveAllNamespaces(XElement xmlDocument)
		{
			if (!xmlDocument.HasElements)
			{
				XElement xElement = new XElement(xmlDocument.Name.LocalName);
				xElement.Value = xmlDocument.Value;
				foreach (XAttribute attribute in xmlDocument.Attributes())
					xElement.Add(attribute);
				return xElement;
			}
			return new XElement(xmlDocument.Name.LocalName, xmlDocument.Elements().Select(el => RemoveAllNamespaces(el)));
		}

		/// <summary>
		/// isDemo defaults to true, which routes through the demo signer.
		/// </summary>
		public string exportQD130HosoWithKySoXML(bool isDemo = true)
		{
			var tmp = exportQD130Hoso();
			// The signer answers in base64; the dossier goes on as XML, as exportQD130Hoso gives it.
			if(isDemo)
			{
				return KySoXML.KySoXmlBHXH_Demo(tmp.toBase64()).fromBase64();
			} 
			else
			{
				return KySoXML.KySoXmlBHXH(tmp.toBase64()).fromBase64();
			}
		}

		public string exportQD130CheckInWithKySoXML(bool isDemo = true)
		{
			var tmp = exportQD130CheckInWithoutBase64();
			// An empty CHUKYDONVI element is inserted as the last child of CHI_TIEU_TRANG_THAI_KCB
			// (tag match ignores case) before signing.
			tmp = PELBETOR.Common.Gas.CommonMethod.ReplaceIgnoreCase(tmp, "</CHI_TIEU_TRANG_THAI_KCB>", "<CHUKYDONVI></CHUKYDONVI></CHI_TIEU_TRANG_THAI_KCB>");

			if (isDemo)
			{
				// The signer's output is returned as it comes, without fromBase64, unlike
				// exportQD130HosoWithKySoXML.
				return KySoXML.KySoXmlBHXH_Demo(tmp.toBase64(), KinkXMLBHXH.QD130_1_28_TIEPNHANTHONGTINKCB);
			}
			else
			{
				return KySoXML.KySoXmlBHXH(tmp.toBase64(), KinkXMLBHXH.QD130_1_28_TIEPNHANTHONGTINKCB);
			}
		}

		#endregion
	}
}
