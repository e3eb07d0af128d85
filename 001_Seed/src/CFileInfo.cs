using UnityEngine;
//文件对象,记录每个文件的MD5,大小,及更新版本号

public class CFileInfo{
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
