/*
 * Looks up the location of an IP in a coroutine. A network or parse failure sends GM_NEED_GET_LBS,
 * while a parsed response fills Common.country_id and Common.city and then sends gm_get_ip_succ.
 */
using UnityEngine;
using System.Collections;

public class GetIPInfo : MonoBehaviour {

	private WWW www;
	private WWWForm form = null;
	
	public void getIP(string ip)
	{
		www = new WWW("http://ip.taobao.com/service/getIpInfo.php?ip=" + ip);
		StartCoroutine(WaitForRequest(www));
	}

	IEnumerator WaitForRequest(WWW www)
	{
		yield return www;
		if(www.error != null){
			Debug.Log("fail to request..." + www.error);
			Common.facade.SendNotification("GM_NEED_GET_LBS");
		}else if (www.isDone) {
			try
			{
				LitJson.JsonData jsonData = LitJson.JsonMapper.ToObject(www.text);
				Common.country_id = jsonData["data"]["country_id"].ToString();
				// Other countries use the country name as the city, while CN, an empty id and IANA
				// use the city field. Both paths remove the localized city_tip text.
				if(Common.country_id != "CN" && 
					Common.country_id != string.Empty&& 
					Common.country_id != "IANA")
				{
					Common.city = jsonData["data"]["country"].ToString().Replace(Lang.Get("city_tip"),string.Empty);
				}else{
					Common.city = jsonData["data"]["city"].ToString().Replace(Lang.Get("city_tip"),string.Empty);
				}
			}catch(System.Exception e)
			{
				// A parse failure falls back to the location service, as a network error does.
				Debug.Log("ee" + e);
				Common.facade.SendNotification("GM_NEED_GET_LBS");
				yield break;
			}
			Common.facade.SendNotification("gm_get_ip_succ");
		}
	}
}
