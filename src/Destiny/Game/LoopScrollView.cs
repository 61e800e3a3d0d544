/*
 * Shows a long data list in an NGUI UIGrid inside a UIScrollView by reusing a small pool of item
 * widgets. UpdateListItem fills up to MaxCreateItemCount items from the data, creating them from
 * ItemPrefab as needed, and lays them out. LateUpdate then watches the first and last pooled
 * items. When only one of them is visible, it moves the item at the hidden end one cell past the
 * visible end and raises ItemChangeEvent with that item. Each item's data index is kept in its
 * GameObject name as an integer, so Init or UpdateListItem must name items before scrolling
 * begins.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Destiny.Game
{
	[RequireComponent(typeof(UIGrid))]
	public class LoopScrollView : MonoBehaviour
	{
		public int MaxCreateItemCount;
		public GameObject ItemPrefab;
		public Action<object> ItemChangeEvent;

		/// <summary>
		/// x and y hold the cell width and height. z is 1 only for Horizontal and w is 1 only for
		/// Vertical, so the recycle offset moves along one axis only.
		/// </summary>
		private Vector4 m_posParam;
		private Transform m_cachedTransform;
		private int m_startIndex = 0;
		private int m_MaxCount = 0;
		private UIScrollView m_scrollView;
		private List<object> m_dataList = null;
		private UIGrid m_uigrid;

		private List<UIWidget> cache_itemList = new List<UIWidget>();

		/// <summary>
		/// The parent must carry a UIScrollView with a UIPanel, or these lookups throw.
		/// </summary>
		void Awake()
		{
			m_cachedTransform = transform;
			m_scrollView = m_cachedTransform.parent.GetComponent<UIScrollView>();
			m_scrollView.GetComponent<UIPanel>().cullWhileDragging = true;
			m_uigrid = GetComponent<UIGrid>();
			var cellWidth = m_uigrid.cellWidth;
			var cellHeight = m_uigrid.cellHeight;
			m_posParam = new Vector4(cellWidth, cellHeight, m_uigrid.arrangement == UIGrid.Arrangement.Horizontal ? 1 : 0, m_uigrid.arrangement == UIGrid.Arrangement.Vertical ? 1 : 0);
		}

		/// <summary>
		/// Pools the existing children in order and names each one by its position.
		/// </summary>
		public void Init()
		{
			cache_itemList.Clear();
			for (int i = 0; i < m_cachedTransform.childCount; i++)
			{
				var childTran = m_cachedTransform.GetChild(i);
				var uiwidget = childTran.GetComponent<UIWidget>();
				if (uiwidget == null)
				{
					uiwidget = childTran.gameObject.AddComponent<UIWidget>();
				}
				uiwidget.name = cache_itemList.Count.ToString();
				cache_itemList.Add(uiwidget);
			}

		}

		/// <summary>
		/// The prefab must carry a LoopItem, or SetData throws a NullReferenceException.
		/// </summary>
		public void UpdateListItem(List<object> dataList)
		{
			m_startIndex = 0;
			m_MaxCount = dataList.Count;
			m_dataList = dataList;

			if (m_MaxCount>MaxCreateItemCount)
			{
				for (int i = 0; i < MaxCreateItemCount; i++)
				{
					var item = CreateItem(i);
					item.name = i.ToString();
					item.Invalidate(true);
					item.GetComponent<LoopItem>().SetData(dataList[i]);
					NGUITools.SetActive(item.gameObject, (i < m_MaxCount));
				}
			}
			else
			{
				for (int i = 0; i < m_MaxCount; i++)
				{
					var item = CreateItem(i);
					item.name = i.ToString();
					item.Invalidate(true);
					item.GetComponent<LoopItem>().SetData(dataList[i]);
					NGUITools.SetActive(item.gameObject, (i < m_MaxCount));
				}
				// Items left from an earlier, longer list are hidden.
				for (int i = m_MaxCount; i < cache_itemList.Count; i++)
				{
					NGUITools.SetActive(cache_itemList[i].gameObject, false);
				}
			}
			m_uigrid.Reposition();
		}

		/// <summary>
		/// The factory builds a new item as a child of the grid at unit scale and zero local
		/// position.
		/// </summary>
		UIWidget CreateItem(int index)
		{
			return UnityHelper.GetOrCreateNewComponent(cache_itemList, index, () =>
			{
				var go = GameObject.Instantiate(ItemPrefab);
				go.transform.parent = transform;
				go.transform.localScale = Vector3.one;
				go.transform.localPosition = Vector3.zero;
				return go.GetComponent<UIWidget>();
			});
		}

		private void LateUpdate()
		{
			// With fewer than two items there are no two ends to compare.
			if (cache_itemList.Count <= 1)
				return;

			int changeIndex = -1;
			int equalIndex = -1;
			int deltaSignal = 0;

			var start = cache_itemList[0].isVisible;
			var end = cache_itemList[cache_itemList.Count - 1].isVisible;

			// If both ends are visible the whole list fits, and if neither is, scrolling is
			// mid-pool, so nothing needs recycling.
			if (start == end)
			{
				return;
			}
			else if (start)
			{
				changeIndex = cache_itemList.Count - 1;
				equalIndex = 0;
				deltaSignal = 1;
			}
			else if (end)
			{
				changeIndex = 0;
				equalIndex = cache_itemList.Count - 1;
				deltaSignal = -1;
			}

			// Names must parse as integers; int.Parse throws on anything else.
			int itemIndex = int.Parse(cache_itemList[changeIndex].gameObject.name);
			int equalIndexStart = int.Parse(cache_itemList[equalIndex].gameObject.name);


			// Recycling stops at the edges of the data and lets the scroll view clamp the content
			// again.
			if (equalIndexStart <= m_startIndex || equalIndexStart >= (m_MaxCount - 1))
			{
				m_scrollView.restrictWithinPanel = true;
				return;
			}
			else
			{
				m_scrollView.restrictWithinPanel = false;

			}


			var item = cache_itemList[changeIndex];

			var delta = new Vector2(-deltaSignal * m_posParam.x * m_posParam.z, deltaSignal * m_posParam.y * m_posParam.w);
			// The moved item is placed one cell beyond the opposite end; with cellHeight 100
			// vertical, it lands 100 past that item. Rows run toward +x, columns toward -y.
			item.cachedTransform.localPosition = cache_itemList[equalIndex].cachedTransform.localPosition + (Vector3)delta;
			cache_itemList.RemoveAt(changeIndex);
			cache_itemList.Insert(equalIndex, item);
			// If the first item is named "5" and the last "9", and only the first is visible, the
			// last item moves to the front and is renamed "4".
			item.name = ((itemIndex > equalIndexStart) ? equalIndexStart - 1 : equalIndexStart + 1).ToString();

			if (ItemChangeEvent != null)
			{
				ItemChangeEvent(item.gameObject);
			}

		}

		/// <summary>
		/// Returns the live list, whose order LateUpdate keeps changing.
		/// </summary>
		public List<UIWidget> GetItemList()
		{
			return cache_itemList;
		}

		/// <summary>
		/// An entry is null where an item lacks T.
		/// </summary>
		public List<T> GetItemList<T>() where T : Component
		{
			var res = new List<T>();
			foreach (var item in cache_itemList)
			{
				res.Add(item.GetComponent<T>());
			}
			return res;
		}

		public List<T> GetItemListInChildren<T>() where T : Component
		{
			var res = new List<T>();
			foreach (var item in cache_itemList)
			{
				res.Add(item.GetComponentInChildren<T>());
			}
			return res;
		}
	}
}
