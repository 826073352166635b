using UnityEngine;
using System;

// 一回使われたら、もはや使われないオブジェクトにアタッチ
[Serializable]
public class state_item :MonoBehaviour {
	
}
