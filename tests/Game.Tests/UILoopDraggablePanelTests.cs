using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// Test classes run side by side, each program started in its own processes; those that run the
// game's code in this process share its one scene and profile, so they run one at a time (the
// "engine" collection).
[assembly: CollectionBehavior(MaxParallelThreads = 3)]

/// <summary>
/// The list rules every screen's list rests on, with ServerUI's server list: a panel clipped to 3
/// rows of 100, one column, its cells the ServerUI row prefab shown by ServerRender.
/// </summary>
[Collection("engine")]
public class UILoopDraggablePanelTests : System.IDisposable
{
	readonly UILoopDraggablePanel list;
	readonly List<ServerListData> servers;
	readonly List<object> updated = new List<object>();
	readonly GameObject go;

	public UILoopDraggablePanelTests()
	{
		EngineHost.Errors.Clear();
		Profile.Instance = new Profile();
		go = new GameObject("serverList");
		go.AddComponent<UIPanel>().baseClipRegion = new Vector4(0f, 0f, 400f, 300f);
		UIGrid grid = NGUITools.AddChild<UIGrid>(go);
		grid.arrangement = UIGrid.Arrangement.Vertical;
		grid.cellWidth = 400f;
		grid.cellHeight = 100f;
		list = go.AddComponent<UILoopDraggablePanel>();
		list.PrefabPath = "Cell/ServerUI_ServerList_Cell";
		list.onContentUpdate += (panel, cell, data) => updated.Add(data);
		servers = Enumerable.Range(0, 10).Select(i => new ServerListData { id = i, serverName = "server" + i, newFlag = 1 }).ToList();
	}

	public void Dispose()
	{
		Object.DestroyImmediate(go);
	}

	/// <summary>The server each shown cell's render holds, in list order.</summary>
	List<ServerListData> Shown()
	{
		return list.getItemList().Select(cell => cell.GetComponent<ServerRender>().serverListData).ToList();
	}

	[Fact]
	public void OneCellPerItemInView()
	{
		list.setData(servers.Take(2).ToList(), true);
		Assert.Equal(servers.Take(2), Shown());
		Assert.Equal(servers.Take(2), updated);
		Assert.Contains("server1", list.getItemList()[1].transform.Find("serverName").GetComponent<UILabel>().text);

		// 3 rows in view and the one coming in: 4 cells for 10 servers.
		list.setData(servers, true);
		Assert.Equal(servers.Take(4), Shown());
		Assert.Equal(4, list.Grid.transform.childCount);
		Assert.True(EngineHost.Errors.Count == 0, string.Join("\n", EngineHost.Errors));
	}

	[Fact]
	public void ClickReportsTheCellsItem()
	{
		object clicked = null;
		ServerListData target = null;
		list.onContentClick += (panel, go, t) => { clicked = list.getData(go); target = t.GetComponent<ServerRender>().serverListData; };
		list.setData(servers, true);
		Assert.True(UICamera.Click(list.getItemList()[2]));
		Assert.Same(servers[2], clicked);
		Assert.Same(servers[2], target);
		Assert.True(EngineHost.Errors.Count == 0, string.Join("\n", EngineHost.Errors));
	}

	[Fact]
	public void ScrollingRebindsCells()
	{
		list.setData(servers, true);
		list.ScrollToIndex(5);
		Assert.Equal(servers.Skip(5).Take(4), Shown());
		Assert.Equal(500f, list.panel.transform.localPosition.y);
		foreach (GameObject cell in list.getItemList())
			Assert.Same(cell.GetComponent<ServerRender>().serverListData, list.getData(cell));

		// To the end: rows 7 to 9 fill the view.
		list.SetDragAmount(1f, false);
		Assert.Equal(servers.Skip(7), Shown());
		Assert.Equal(4, list.Grid.transform.childCount);
	}

	[Fact]
	public void WithNoClipRegionEveryItemStaysInView()
	{
		list.panel.baseClipRegion = Vector4.zero;
		list.setData(servers, true);
		list.SetDragAmount(1f, false);
		Assert.Equal(servers, Shown());
	}

	[Fact]
	public void SetSelectedMarksTheGivenItems()
	{
		list.setData(servers, true);
		list.setSelected(new int[] { 0, 2 });
		Assert.Equal(new[] { true, false, true, false }, list.getItemList().Select(c => c.GetComponent<ServerRender>().selected));

		list.setSelected(new object[] { servers[6] });
		list.ScrollToIndex(5);
		Assert.Equal(new[] { false, true, false, false }, list.getItemList().Select(c => c.GetComponent<ServerRender>().selected));
	}
}
