/*
 * Holds process-wide platform, channel and download settings in static fields, plus helpers for
 * per-platform paths, MD5 hashing, number and string formatting, and version strings. InitLang
 * fills splash_lang from lang.txt in the writable folder, and later UI such as SendErrorMsg reads
 * its texts from that array by SPLASH_LANG_ENUM index. Native dialog results arrive through
 * AlterViewCallback or MsgBoxCallback, and both of them only set alterres, which starts at
 * WAITING. The expansion file table in expansionfileinfoDic is compared with built-in entries by
 * isNewthanExpansion. SaveResIndexFile writes it back to resIndex.txt in the same
 * name:md5|size|size|version line format that CFileInfo parses.
 */
using UnityEngine;
using System.Text;
using System.IO;
using Seed;
using System.Collections.Generic;
using System.Security.Cryptography;
using Boomlagoon.JSON;



/// <summary>
/// Result codes for a confirm dialog, kept in PlatformDefine.alterres; WAITING means no answer has
/// arrived yet.
/// </summary>
class ALTER_RES
{
	public static int CANCEL = 0;
	public static int ERROR = -2;
	public static int WAITING = -1;
	public static int ENTER = 1;
}

class GAMEERROR
{
	public static int APP_CHUNK_CONFIG = 10001;
	public static int APP_LOCAL_VERSION = 10002;
	public static int APP_UPGRADE_CONFIG = 10003;
	public static int APP_UPGRADE_JSON = 10004;
	public static int ASSET_RES_INDEX = 10005;
	public static int SERVER_CHUNKCONFIG_ERROR = 10006;
	public static int SERVER_RES_INDEX_ERROR = 10007;
	public static int REQUEST_TOKEN_ERROR = 10008;
	public static int APP_CDN_URL = 10009;
}

class PlatformDefine
{
	/// <summary>
	/// Built once, when PlatformDefine is first used, from SysDef's server address and port; later
	/// changes to those SysDef fields do not change this string.
	/// </summary>
	public static string HTTP_PLATFORM_LOGIN_URL = "http://" + SysDef.GAME_SERVER_IP + ":" + SysDef.GAME_SERVER_IP_PORT + "/platform/Login?";

	public static string app_version = null;
	public static int app_upgrade		= 0;
	public static string app_url		= null;

	public static long diskspace		= 0;
	public static long needdiskspace	= 5 * 1024 * 1024;	// 5MB
	public static string platform		= "obsidian";
	public static string encrypt		= string.Empty;
	public static string extparams		= string.Empty;
	public static int platformid		= 0;
	public const int YOUYOU				= 2;			//youyou 平台的 platformid
	public static string ostype			= "ios";
	public static string osversion		= "7.1";
	public static bool isjailbreak		= false;
	public static string nettype		= "3G";
	public static int alterres			= ALTER_RES.WAITING;
	public static string AppLocalVersion = "0.0.0";
	public static string bundleidentifier = null;
	public static bool isNeedRequestPayInfoFromChannel = false;
	public static string Cdn_Url = null;
	public static string Setting_ChangeAccountTitle = null;

	public static string formatstr1 = null;

//appstore 平台
	public static bool isAppStore = false;

    // googleplay 平台
    public static bool isGooglePlay = false;

    public static string localResVersion = string.Empty;

	public static bool isQuickJoinLogin = false;

	/// <summary>
	/// Indexed by SPLASH_LANG_ENUM values, with its length taken from the enum's splash_lang_num
	/// member; entries stay null until InitLang assigns them.
	/// </summary>
	public static string[] splash_lang = new string[(int)SPLASH_LANG_ENUM.splash_lang_num];
    public static bool mIsSDK = false;

    static public Dictionary<string, string> ResUrlList = new Dictionary<string, string>();
    static public string channel = string.Empty;
	public static bool isWriteLog = false;				//是否保存日志

	public static bool hideguestlogin	= false;			//是否隐藏游客登录按钮
	public static bool hidemainlogin	= false;			//是否隐藏正式登录按钮
	public static int downloadthread	= 3;				//下载线程数
	public static bool slowdownload		= false;			//是否慢速下载
	public static bool immediatelywrite = false;			//是否实时写入资源
	public static bool silentdownload	= false;			//是否静默累加更新
	public static bool oldmaplv = false;					//格线方式
	public static bool hidePrivileged	= true;				//是否隐藏独享首购的显示
	public static bool isshowerrorid	= false;			//是否显示错误列表ID
	public static string lang_md5		= string.Empty;
	public static string res_url		= string.Empty;
	public static string res_version	= string.Empty;
	public static bool res_upgrade		= true;
	public static bool show_usercenter	= false;
	public static long app_size			= 0;
	public static string deviceToken	= string.Empty;
	public static bool getsdkinfosuccess= false;
	public static Dictionary<string, CFileInfo> expansionfileinfoDic = new Dictionary<string, CFileInfo>();//当前本地扩展包中的文件列表每一项<文件名，文件信息>
	public static Dictionary<string, CFileInfo> assetsfileinfoDic = new Dictionary<string, CFileInfo>();//当前游戏中的内置文件列表每一项<文件名，文件信息>
	/// <summary>
	/// Reads lang.txt as JSON and stores the string for each SPLASH_LANG_ENUM name found as a key;
	/// names missing from the file get "..." instead. Any exception, such as a missing file, is
	/// swallowed, and entries not yet assigned keep their old value.
	/// </summary>
	public static void InitLang()
	{
		try
		{
			FileStream fs = new FileStream(LangPath(), FileMode.Open, FileAccess.Read);
			StreamReader sr = new StreamReader(fs);
			JSONObject obj = SeedJsonTool.ReaderJsonData(sr.ReadToEnd());
			sr.Close();
			fs.Close();

			System.Type type = typeof(SPLASH_LANG_ENUM);
			string[] names = System.Enum.GetNames(type);
			foreach (string name in names)
			{
				SPLASH_LANG_ENUM langenum = (SPLASH_LANG_ENUM)System.Enum.Parse(typeof(SPLASH_LANG_ENUM), name);
				if (obj.ContainsKey(name))
					splash_lang[(int)langenum] = obj.GetString(name);
				else
					splash_lang[(int)langenum] = "...";
			}
		} catch (System.Exception) { }
    }

    /// <summary>
    /// Maps the native alert's "alterres" value: "enter" gives ENTER, "cancel" gives CANCEL and
    /// anything else gives ERROR; if the key is absent, alterres is left unchanged.
    /// </summary>
    public static void AlterViewCallback(JSONObject obj)
    {
        if (obj.ContainsKey("alterres"))
        {
            string disp = obj.GetString("alterres");
            if (disp.Equals("enter"))
            {
                alterres = ALTER_RES.ENTER;
            }
            else if (disp.Equals("cancel"))
            {
                alterres = ALTER_RES.CANCEL;
            }
            else
            {
                alterres = ALTER_RES.ERROR;
            }
        }
    }

	/// <summary>
	/// Choice 2 gives ENTER and choice 1 gives CANCEL; any other value, including 0, sets ERROR.
	/// </summary>
	public static void MsgBoxCallback(int choice)
	{
		if (choice == 2)
		{
			alterres = ALTER_RES.ENTER;
		}
		else if (choice == 1)
		{
			alterres = ALTER_RES.CANCEL;
		}
		else
		{
			alterres = ALTER_RES.ERROR;
		}
	}


	public static bool IsSDK()
	{
        Debuger.Log(" is sdk?"  + (PlatformHelper.IsSDK() ? "true" : "false"));
        return PlatformHelper.IsSDK();
	}

	/// <summary>
	/// Takes the dialog choice to match the MsgCallBack signature that SendErrorMsg hands it to;
	/// whatever the choice is, it asks the native layer to exit the game.
	/// </summary>
	public static void exitgame(int choice)
	{
        PlatformHelper.call("exitgame");
	}

	/// <summary>
	/// Shows the generic error dialog, whose confirm button leads to exitgame, and puts the error
	/// title on the loading bar. The texts come from splash_lang, so InitLang must have filled them
	/// first or they are null.
	/// </summary>
	public static void SendErrorMsg(int error)
	{
		MsgBox.ShowMsgBox(PlatformDefine.splash_lang[(int)SPLASH_LANG_ENUM.ERROR_TITLE], PlatformDefine.splash_lang[(int)SPLASH_LANG_ENUM.ERROR_BOTH], PlatformDefine.splash_lang[(int)SPLASH_LANG_ENUM.ERROR_CONFIRM], new MsgCallBack(exitgame));
		SceneMgr.SetLoadingWithProgessBarTitle(PlatformDefine.splash_lang[(int)SPLASH_LANG_ENUM.ERROR_TITLE]);
		
	}

	public static int getMultiLangID(int v)
	{

		// On App Store builds four message IDs are swapped for other ones, e.g. 5551 becomes
		// 700702; other IDs, and every ID on other builds, pass through unchanged.
		if(isAppStore){
			switch(v){
			case 5551:
					return 700702;
			case 5554:
					return 700703;
			case 700595:
					return 700704;
			case 700593:
					return 700705;
			default:
					return v;
			}
		}
			return v;
	}
	//得到平台类可用于www的文件请求的路径
	public static string wwwStreamingAssets()
	{
		if(Application.platform == RuntimePlatform.OSXEditor){
            return "file://" + Application.dataPath + "/../../bin/res/mac/";
		}else if(Application.platform == RuntimePlatform.IPhonePlayer){
            string path = "file://" + Application.streamingAssetsPath + "/";
            path = path.Replace(" ", "%20");
            return path;
		}else if(Application.platform == RuntimePlatform.Android){
            return Application.streamingAssetsPath + "/";
		}
        return "file://" + Application.dataPath + "/../../bin/res/mac/";
    }

	//得到平台类可用于文件管理器的路径s
	public static string StreamingAssets()
	{
		if(Application.platform == RuntimePlatform.OSXEditor){
            return Application.dataPath + "/../../bin/res/mac/";
        }else if(Application.platform == RuntimePlatform.IPhonePlayer){
            return Application.streamingAssetsPath + "/";
		}else if(Application.platform == RuntimePlatform.Android){
            return Application.streamingAssetsPath + "/";
		}
        return Application.dataPath + "/../../bin/res/mac/";
    }

	//得到可读写目录路径用于文件管理器
	public static string PersistentDataPath()
	{
		// In the editor and on unlisted platforms, the writable path is the same folder that
		// StreamingAssets returns, so bundled and downloaded files share one location there.
		if(Application.platform == RuntimePlatform.OSXEditor){
            return Application.dataPath + "/../../bin/res/mac/";
        }else if(Application.platform == RuntimePlatform.IPhonePlayer){
			return SysDef.persistentDataPath + "/";
		}else if(Application.platform == RuntimePlatform.Android){
			return SysDef.persistentDataPath + "/";
		}
        return Application.dataPath + "/../../bin/res/mac/";
    }
    public static string LuaRootPath()
    {
        // In the editor, Lua sources are read from the project's Src/Lua folder; on devices they
        // sit directly in the writable data folder.
        if (Application.platform == RuntimePlatform.OSXEditor)
        {
            return Application.dataPath + "/Src/Lua/";
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            return SysDef.persistentDataPath + "/";
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            return SysDef.persistentDataPath + "/";
        }
        return Application.dataPath + "/Src/Lua/";
    }


	public static string PlateFormPath()
	{
		if(Application.platform == RuntimePlatform.OSXEditor){
			return "mac/";
		}else if(Application.platform == RuntimePlatform.IPhonePlayer){
			return "ios/";
		}else if(Application.platform == RuntimePlatform.Android){
			return "android/";
		}
		return "mac/";
    }

	/// <summary>
	/// True when the built-in entry should win: the expansion has no file of that name, or the
	/// built-in one has the same MD5 or a version number at least as high.
	/// </summary>
	public static bool isNewthanExpansion(KeyValuePair<string,CFileInfo> assetfile)
	{
		if (!expansionfileinfoDic.ContainsKey(assetfile.Key) || assetfile.Value.isNewThan(expansionfileinfoDic[assetfile.Key]))return true;
		return false;
	}

	public static string LangPath(){return PersistentDataPath() + "lang.txt";}

	//保存扩展包中的资源列表索引文件
	public static void SaveResIndexFile()
	{
		//生成索引文件所需要的字符串
		string resIndexString = string.Empty;
		// Builds one line per expansion entry, in dictionary enumeration order, e.g.
		// a.png:ABC|100|80|3 followed by a newline.
		foreach (KeyValuePair<string, CFileInfo> item in expansionfileinfoDic)
		{
			resIndexString += item.Key + ":" + item.Value.MD5 + "|" + item.Value.uncompressSize.ToString() + "|" + item.Value.compressSize.ToString() + "|" + item.Value.version + "\n";
		}
		//插入md5验证码
		string md5 = PlatformDefine.stringMd5(resIndexString);
		
		//生成索引文件临时备份索引文件,带有MD5验证码
		FileStream fileStream = new FileStream(PersistentDataPath() + "resIndexTemp.txt", FileMode.Create, FileAccess.Write);
		StreamWriter stream = new StreamWriter(fileStream);
		// The temporary copy starts with the 32-character MD5 of the index text and is written
		// before resIndex.txt is overwritten, so a complete, checkable copy exists while the main
		// file is being replaced.
		stream.Write(md5 + resIndexString);
		stream.Close();
		fileStream.Close();
		
		//覆盖掉旧的资源列表索引文件
		fileStream = new FileStream(PersistentDataPath() + "resIndex.txt", FileMode.Create, FileAccess.Write);
		stream = new StreamWriter(fileStream);
		// The main index holds the same lines without the MD5 prefix.
		stream.Write(resIndexString);
		stream.Close();
		fileStream.Close();
		
		//删除临时备份文件
		File.Delete(PersistentDataPath() + "resIndexTemp.txt");
	}

	public static string stringMd5(string context)
	{
		if (context == null)return null;
		
		MD5 md5 = MD5.Create();
		// The bytes hashed are the text in Encoding.Default, the system's default encoding; the
		// result is 32 uppercase hex characters with BitConverter's dashes removed.
		Encoding encode = Encoding.Default;
		byte[] b = encode.GetBytes(context);
		byte[] rs = md5.ComputeHash(b);
		string md5_str= System.BitConverter.ToString(rs);
		md5_str = md5_str.Replace("-", string.Empty);
		return md5_str;
	}
	public static string fileMd5(string path)
	{
		// Returns null for a missing file; otherwise it streams the file through MD5 and formats
		// the hash like stringMd5, so the two results compare directly.
		if (!File.Exists(path))return null;

		FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read);
		MD5 md5 = MD5.Create();
		byte[] rs = md5.ComputeHash(fs);
		string md5_str= System.BitConverter.ToString(rs);
		md5_str = md5_str.Replace("-", string.Empty);
		fs.Close();
		return md5_str;
	}

	/// <summary>
	/// Fills each '#' in str with the next replacement in order, e.g. "Need # of #" with {"3","5"}
	/// gives "Need 3 of 5". A null replacement array, or a string without '#', is returned
	/// unchanged.
	/// </summary>
	public static string formatstring(string str, string[] replace)
	{
		if (replace != null)
		{
			string[] arr = str.Split('#');
			if (arr.Length > 1)
			{
				str = string.Empty;
				for (int i = 0; i < arr.Length - 1 && i < replace.Length; i++)
				{
					str += arr[i] + replace[i];
				}
				
				str += arr[arr.Length - 1];
			}
		}
		
		return str;
	}

	public static string SplitNumber(long nNum)
	{
		string numnum = string.Empty;
		
		// Splits the value into decimal groups of three digits. The first non-zero group is
		// written without padding and every later group is padded to three digits, e.g. 1234056
		// gives "1 234 056B", while 0 gives "B".
		long numG = nNum / 1000000000;
		long numM = (nNum % 1000000000) / 1000000;
		long numK = (nNum % 1000000) / 1000;
		long numB = (nNum % 1000);
		
				
		if (numnum.Length > 0)
		{
			numnum += string.Format("{0:000 }", numG);//GB
		}
		else if (numG > 0)
		{
			numnum = string.Format("{0} ", numG);
		}
		
				
		if (numnum.Length > 0)
		{
			numnum += string.Format("{0:000 }", numM);//MB
		}
		else if (numM > 0)
		{
			numnum = string.Format("{0} ", numM);
		}
		
		if (numnum.Length > 0)
		{
			numnum += string.Format("{0:000 }", numK);//KB
		}
		else if (numK > 0)
		{
			numnum = string.Format("{0} ", numK);
		}

		
		if (numnum.Length > 0)
		{
			numnum += string.Format("{0:000}", numB);//B
		}
		else if (numB > 0)
		{
			numnum = string.Format("{0}", numB);
		}
		
		return numnum + "B";;
	}

	public static string splitnumer(long nNum)
	{
		string numnum = "0B";
		
		// Uses binary units and adds one digit after the point, taken from the remainder's
		// hundreds and clamped to 9. For example, 1536 bytes leaves a remainder of 512 and gives
		// "1.5K", and 2621440 gives "2.5M". A zero extra digit is left out, and values under 1024
		// are shown in plain bytes.
		long numG = nNum / (1024 * 1024 * 1024);
		long numM = (nNum % (1024 * 1024 * 1024)) / (1024 * 1024);
        long numM1 = numM / 100;
		if (numM1 >= 10) numM1 = 9;
		long numK = (nNum % (1024 * 1024)) / 1024;
		long numK1 = numK / 100;
		if (numK1 >= 10) numK1 = 9;
		
		long numB = (nNum % 1024);
        long numB1 = numB / 100;
		if (numB1 >= 10) numB1 = 9;
		
		if (numG > 0)
		{
			numnum = numG.ToString();
			if (numM1 > 0)
			{
				numnum = numnum + "." + numM1.ToString();
			}
			
			numnum += "G";
		}
		else if (numM > 0)
		{
			numnum = numM.ToString();
			if (numK1 > 0)
			{
				numnum = numnum + "." + numK1.ToString();
			}
			numnum += "M";
		}
		else if (numK > 0)
		{
			numnum = numK.ToString();
			if (numB1 > 0)
			{
				numnum = numnum + "." + numB1.ToString();
			}
			numnum += "K";
		}
		else 
		{
			numnum = numB.ToString();
			numnum += "B";
		}
		
		return numnum;
	}

	public static string FormatFloat(float f, int length)
	{
		// Relies on the default ToString: 2.5 gives "2.5", 3.05 gives "3" because its first
		// decimal is 0, and a whole number such as 4 has no '.' and gives an empty string.
		string s = f.ToString();
		string[] spaceStrs = s.Split('.');
		if (spaceStrs.Length != 2) return string.Empty;
		if ((spaceStrs[1][0]) == '0') return spaceStrs[0];
		return spaceStrs[0] + "." + spaceStrs[1].ToString();
	}

	public static string getChannel()
	{
		return channel;
	}

	public static string getAppVersion()
	{
		return AppLocalVersion;
	}

	public static string getOsTypeName()
	{
        return SysUtil.Escape(SystemInfo.operatingSystem);
	}

	public static int getOsTypeID()
	{
		// Compares ostype case-sensitively; any other value, including a different casing, maps to
		// OS_ENUM_OTHER.
		if(ostype.Equals("ios"))
		{
			return (int)OS_ENUM.OS_ENUM_IOS;
		}else if(ostype.Equals("android"))
		{
			return (int)OS_ENUM.OS_ENUM_ANDROID;
		}else if(ostype.Equals("winphone"))
		{
			return (int)OS_ENUM.OS_ENUM_WINPHONE;
		}else
		{
			return (int)OS_ENUM.OS_ENUM_OTHER;
		}


	}
	
	public static int getPlatformID()
	{
		return platformid;
	}
	
	public static string getPlatform()
	{
		return platform;
	}
    //从文件的url中解析出文件的版本信息，如果没有返回空字符串
    public static string parseResVersion(string cdnurl)
    {
        if (string.IsNullOrEmpty(cdnurl))
        {
            return string.Empty;
        }
        Debuger.Log("parseResVersion:" + cdnurl);
        //最简单的解析方法，根据/分开的 倒数第二个字段
        if(cdnurl.EndsWith("/appconfig.txt"))
        {
            string[] spaceSplit = cdnurl.Split('/');
            if (spaceSplit.Length >= 2)
            {
                return spaceSplit[spaceSplit.Length - 2];
            }
        }


        //如果没有找到，用&res=来解析
        int indexStart = cdnurl.IndexOf("&res=");
        Debuger.Log("parseResVersion: indexStart" + indexStart.ToString());
        // Otherwise everything after "&res=" is the version, e.g. ...?a=1&res=7 gives "7". No
        // marker, a marker at position 0, or nothing after it gives an empty string.
        if (indexStart <= 0)
        {
            return string.Empty;
        }
        //检查end
        if (indexStart + 5 >= cdnurl.Length)
        {
            return string.Empty;
        }

        return cdnurl.Substring(indexStart + 5);
    }
    //	/**总版本号 版本号为5位*/
    public static string getFullVersion()
    {
        // Appends two-digit local and remote resource numbers to the app version, e.g. "0.0.0"
        // with localResVersion "3" and res_version "12" gives "0.0.0.0312". Non-numeric values
        // count as 0, and numbers above 99 take more digits.
        int localResVerNum = 0;
        int resversionNum = 0;
        Debuger.Log("getFullVersion: indexEnd" + localResVersion + " " + res_version);
        int.TryParse(localResVersion, out localResVerNum);
        int.TryParse(res_version, out resversionNum);
        string fullVersion = getAppVersion() + "." + localResVerNum.ToString("00") + resversionNum.ToString("00");
        return fullVersion;
    }
}
