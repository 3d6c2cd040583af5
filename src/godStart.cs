/*
 * On a button click, configures the RPC endpoint and a uid from the entered id, starts the SDK
 * coroutine, then closes itself.
 */
using UnityEngine;

public class godStart : Basegod
{
	private void Start()
	{
	}

	protected override void ButtonClickHandler(GameObject go)
	{
		RpcBase.url = "http://game.example/";
		RpcBase.host = "game.example";
		RpcBase.uid = "&uid=" + this.id.text;
		StaticData.readFile = true;
		MainGame.instance.StartCoroutine(MainGame.instance.SDKBegin());
		UIManager.Close(this);
	}
}
