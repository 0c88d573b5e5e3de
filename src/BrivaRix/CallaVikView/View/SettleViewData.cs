/*
 * Holds layout data for a grid of view cells: each cell's world position and pivot, plus the cell
 * size, scale and font size shared by every cell in the list.
 */
namespace BrivaRix.CallaVikView.View
{
    using UnityEngine;
	using System.Collections.Generic;

    //each cell
    public class SettleViewCellData
    {
        public SettleViewCellData()
        {
        }

        public Vector3 WorldPosition { get; set; }
        public Vector2 WorldPivot { get; set; }
    }

    public class SettleViewData
	{
		public SettleViewData()
		{
		}
        public List<SettleViewCellData> ViewDatas { get; set; }

        public Vector2 CellSize { get; set; }
        public Vector2 CellScale { get; set; }
        public float FontSize { get; set; }
    }
}
