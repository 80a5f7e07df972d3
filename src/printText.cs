/*
 * Typewriter text: Start picks one of the first three lines at random and clears the UILabel on
 * the object named Label. Update then reveals one more character about every 100 ms of real time
 * and plays a sound at each step.
 */
using UnityEngine;

public class printText : MonoBehaviour
{
	//セリフ一覧
	public string[] m_textStr = new string[3];
	
	//表示するセリフ
	private int textNo;

	//表示世ポジョン
	private int m_textPos = 0;
	
	//センの間隔用タイマー
	private int m_curTim = 0;
	
	// Use this for initialization
	void Start ()
	{
		textNo = (Random.Range(0,3));//0から3未満つまり0 1 2　のいずれか
		
		//ラベルの文字列を初期化
		GameObject obj=GameObject.Find("Label");
		if(obj!=null)
		{
			UILabel lable = obj.GetComponent("UILabel") as UILabel;
			
			if(lable != null)
			{
				lable.text = string.Empty;
			}
		}
		
		m_textPos = 0;
		
		m_curTim = 0;
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		int time = (int)(Time.realtimeSinceStartup*1000);
		if(time - m_curTim >= 100)
		{
			//前回チェックした時間を記録
			m_curTim = time;
			
			// The <= bound lets m_textPos reach the full length, so "abc" shows as "", "a", "ab"
			// and "abc" over four ticks, and then nothing more happens.
			if(m_textPos <= m_textStr[textNo].Length)
			{
				string str = m_textStr[textNo].Substring(0,m_textPos);
				
	SoundManager.Instance.PlaySE(0);
				
				//文字列を表示
				GameObject obj=GameObject.Find("Label");
				if(obj!=null)
				{
					UILabel lable = obj.GetComponent("UILabel") as UILabel;
					
					if(lable != null)
					{
						lable.text = str;
					}
				}
				
				m_textPos++;
			}
		}
	}
}
