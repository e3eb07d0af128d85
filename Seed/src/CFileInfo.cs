using UnityEngine;
//文件对象,记录每个文件的MD5,大小,及更新版本号

public class CFileInfo{
	public string name;
	public string MD5;
	public int uncompressSize;
	public int compressSize;
	public string version;
	private int nVersion;
	/// <summary>
	/// Sizes and version are parsed with int.Parse, so non-numeric text throws FormatException.
	/// </summary>
	public CFileInfo(string md5, string uncompresssize, string compresssize, string v){
		MD5 = md5;
		uncompressSize = int.Parse(uncompresssize);
		compressSize = int.Parse(compresssize);
		version = v;
		nVersion = int.Parse(version);
	}

	/// <summary>
	/// The file's line in a resource index: name:md5|uncompressed|compressed|version.
	/// </summary>
	public string strInfo;

	/// <summary>
	/// Reads one index line; a line that is not name:md5|size|size|version gives null.
	/// </summary>
	public static CFileInfo CreateFileInfo(string line){
		int colon = line.IndexOf(':');
		if(colon <= 0){
			return null;
		}
		string[] parts = line.Substring(colon + 1).Trim().Split('|');
		int n;
		if(parts.Length != 4 || !int.TryParse(parts[1], out n) || !int.TryParse(parts[2], out n) || !int.TryParse(parts[3], out n)){
			return null;
		}
		CFileInfo info = new CFileInfo(parts[0], parts[1], parts[2], parts[3]);
		info.name = line.Substring(0, colon);
		info.Save();
		return info;
	}

	/// <summary>
	/// Writes the current values into strInfo.
	/// </summary>
	public void Save(){
		strInfo = name + ":" + MD5 + "|" + uncompressSize + "|" + compressSize + "|" + version;
	}

	public int getVersion(){
		return nVersion;
	}

	//比较文件版本,需要有相同MD5检查
	public bool isNewThan(CFileInfo fileinfo){
		if(MD5.Equals(fileinfo.MD5)){
			return true;
		}
		return nVersion >= fileinfo.getVersion();
	}
	//是否文件完全一致(MD5相等)
	public bool isEqual(CFileInfo fileinfo){
		return MD5.Equals(fileinfo.MD5);
	}
	//比较文件版本,需要有相同MD5及完全相等的排除
	public bool isOldThan(CFileInfo fileinfo){
		if(isEqual(fileinfo)){
			return false;
		}
		return nVersion <= fileinfo.getVersion();
	}
}
