/*
 * Reads a stage's obstacle data from an XML text asset in the xml resources folder and returns one
 * hurdleInformation record per hurdle node, holding its name, x position and point value. Stage
 * setup scripts get this component from the shared data object and call ReadFile. LoadXML instead
 * reads a file under the persistent data path into the same text field.
 */
using UnityEngine;
using System.IO;
using System;

//障害物のステージ作成に必要なスクリプト clone_set_stage,jump_vertical_stage,move_turn_stage

[System.Serializable]
public class hurdleInformation{
	public string name;//名前
	public float position_x;//位置
	public int hurdle_point;//ポイント

	public hurdleInformation(){}
	
}


//以下の部品の作成に必要なスクリプトである。　加点部品、分裂部品、減点A部品、減点B部品
//障害物に関する情報のxmlファイルを読み込み必要な情報を取得
//Androidだと性能が良くない為にステータス管理には使用しない
	
//関数 
//ReadFile(ファイル名) 配列の形で必要な情報を返す
//LoadXML	ファイルのすべての文字列を取得(いらない)
	
	
	
[System.Serializable]
public class hurdleInformationScript : MonoBehaviour {

	//位置など取得スクリプト場所
	private string _FileLocation;

	//使用するファイル
	private string _FileName;

	//ファイルデータ
	private string _data;

	public hurdleInformationScript(){
		_FileName = "SaveData.xml";
	}

	
	// Use this for initialization
	void Start () {
		_FileLocation = Application.persistentDataPath;
	
	}
	
	
	
	//Xmlを読み込み必要な文字列に変換して障害物の名称、位置、総数を配列で取得
	//引数のファイル名を元にResourcesのxmlフォルダから読み込む
    public hurdleInformation[] ReadFile(string file_name)
	{
		_FileName = file_name;
		
		// Only the bare file name is used, so "stage1.xml" loads the resource "xml/stage1".
		string resource_path = "xml/"+Path.GetFileNameWithoutExtension( file_name );
		
		TextAsset xmlFile = Resources.Load (resource_path) as TextAsset;
		_data = xmlFile.text;
		XMLParser xmlParser = new XMLParser();
		XMLNode rootNote = xmlParser.Parse(_data);
		XMLNodeList nodeList = rootNote.GetNodeList("hurdleInformation>0>hurdle");
		
		//障害物の数だけ領域を製生
        hurdleInformation[] hurdle_information;
        hurdle_information = new hurdleInformation[nodeList.length];
		
		//makehurdleの領域作成
		for (int i = 0; i < nodeList.length; i++){
			hurdle_information[i] = new hurdleInformation();
		}
		
		//各障害物の情報を取得
		for (int i = 0; i < nodeList.length; i++){
		
				// Each path selects hurdle i's attributes; index 2 reads
				// "hurdleInformation>0>hurdle>2>@name".
				string xml_location = "hurdleInformation>0>hurdle>" + i + ">@";
			
				hurdle_information[i].name = rootNote.GetValue(xml_location + "name");
				
				// The invariant culture makes "1.5" parse as 1.5 whatever the device locale.
				hurdle_information[i].position_x = float.Parse(rootNote.GetValue(xml_location + "position_x"), System.Globalization.CultureInfo.InvariantCulture);
		
				//ポイント
				hurdle_information[i].hurdle_point = int.Parse(rootNote.GetValue(xml_location + "hurdle_point"));
		}
	
		return hurdle_information;

	}
	

	//ファイル中身を取得(使用しない)
	public void LoadXML(){ 
        StreamReader loader = File.OpenText(_FileLocation+"/"+ _FileName); 
        string fileData = loader.ReadToEnd(); 
        loader.Close(); 
 
        _data = fileData; 
    }
	


}
