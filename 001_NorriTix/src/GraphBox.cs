/*
 * A PictureBox that draws a line chart of labelled values. Callers add points with AddElement,
 * pick the visible window and the y-axis caption with SetDispInfo, and OnPaint draws everything
 * through DrawGraph: the axes, x ticks with labels, y gridlines with labels, an average line, the
 * connecting lines and the dots. The minimum, maximum and average are taken over every stored
 * element, not just the visible window, so every window shares one y scale. None of AddElement,
 * ClearElement or SetDispInfo calls Invalidate.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace NorriTix
{
	/// <summary>
	/// VelbeTorで、表示しているデータのグラフ表示を行うコンポーネント。
	/// </summary>
	public class GraphBox : PictureBox
	{
		private List<GraphElement> graphElementList;

		/// <summary>
		/// dispStartElement is the list index drawn in the first x slot; dispElementCnt is the
		/// number of x slots the width is split into, even when fewer elements remain.
		/// </summary>
		private int dispStartElement = 0;
		private int dispElementCnt = 0;
		private string yScaleText = "";

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public GraphBox()
		{
			this.graphElementList = new List<GraphElement>();
		}

		/// <summary>
		/// 描画処理のオーバーライド
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaint(PaintEventArgs e)
		{
			if (!(this.DesignMode))
			{
				this.BorderStyle = BorderStyle.Fixed3D;
				this.BackColor = Color.LightYellow;
				this.DrawGraph(e.Graphics);
			}
		}

		/// <summary>
		/// グラフ描画関数
		/// </summary>
		public void DrawGraph(Graphics g)
		{
			//// グラフ原点、グラフサイズ、各種マージン
			float graphX0 = 40;
			float graphWidth = this.Width - 20;
			float graphY0 = this.Height - 40;
			float topMargin = 20;
			float prevDotDispX = graphX0;
			float lastDotMargin = 5;
			float lastDotDispX = graphWidth - lastDotMargin;
			float topDotDispY = graphY0 - 10;
			float lowDotDispY = topMargin + 10;

			//// よく使う構造体
			int i;
			int j;
			int info_cnt = 0;

			bool infoDispReady;
			bool labelDispReady;

			Pen pen = new Pen(Color.Black, 1);
			Font font = new Font("MS UI Gothic", 9);

			g.DrawLine(pen, graphX0, graphY0, graphWidth, graphY0);	// 横軸描画
			g.DrawLine(pen, graphX0, graphY0, graphX0, topMargin);	// 縦軸描画
			g.DrawString(this.yScaleText, font, Brushes.Black, 5, 5);	// 縦軸の説明文描画

			if (this.graphElementList.Count == 0)
			{
				pen.Dispose();
				font.Dispose();
				return;
			}

			//// 一行一行を描画する
			float dispIntervalX = (lastDotDispX - prevDotDispX) / (this.dispElementCnt - 1);
			// A single slot would divide by zero above, so the whole span is used as the interval
			// instead.
			if (this.dispElementCnt == 1)
			{
				dispIntervalX = lastDotDispX - prevDotDispX;
			}

			//グラフの区切線作成
			pen.Color = Color.DarkGray;
			infoDispReady = false;
			// Any i from 2 to 10 works exactly when j*10 reaches the count, so j ends as the count
			// divided by 10, rounded up. A tick is then placed on every j-th slot, giving at most
			// 10 ticks. For example, 25 slots give j=3 and ticks at 0, 3, …, 24.
			for (j = 1; j < Int32.MaxValue - 1; j++)
			{
				for (i = 2; i <= 10; i++)
				{
					if (j * i >= this.dispElementCnt)
					{
						infoDispReady = true;
						break;
					}
				}
				if (infoDispReady) break;
			}
			string labelStr;
			for (i = 0; i < this.dispElementCnt; i++)
			{
				if ((i % j) == 0)
				{

					pen.DashStyle = DashStyle.Solid;
					g.DrawLine(pen, (graphX0 + i * dispIntervalX), graphY0, (graphX0 + i * dispIntervalX), graphY0 + 5);

					// The window can run past the end of the list, and such slots get a tick but
					// no label.
					if (i + this.dispStartElement < this.graphElementList.Count)
					{
						labelStr = this.graphElementList[i + this.dispStartElement].Label;
						// Labels longer than 4 characters are split: the first 4 characters go on
						// one line and the rest go 12 px lower, shifted 4 px left.
						if (labelStr.Length <= 4)
						{
							g.DrawString(labelStr, font, Brushes.Black, (graphX0 + i * dispIntervalX - 12), graphY0 + 8);
						}
						else
						{
							g.DrawString(labelStr.Substring(0, 4), font, Brushes.Black, (graphX0 + i * dispIntervalX - 12), graphY0 + 8);
							g.DrawString(labelStr.Substring(4, labelStr.Length - 4), font, Brushes.Black, (graphX0 + i * dispIntervalX - 16), graphY0 + 20);
						}
					}
				}
			}

			//グラフの区切線数値作成
			int maxVal = (int)Math.Ceiling(this.GetMaxVal());
			int minVal = (int)Math.Floor(this.GetMinVal());
			// Equal bounds would make maxVal - minVal zero in every dot and average position
			// below.
			if (maxVal == minVal)
			{
				// 全データが同じだった場合は小細工して同じにならないようにする。
				minVal--;
			}

			// Finds the smallest step j and line count i (2..8) where minVal + j*(i-1) reaches
			// maxVal. maxVal is then raised to the top line. Example: min 0, max 15 gives step 3
			// with 6 lines, 0..15. No step below (maxVal - minVal) / 7 can reach it in 8 lines, so
			// the search starts there.
			labelDispReady = false;
			for (j = Math.Max(1, (maxVal - minVal) / 7); j < Int32.MaxValue - 1; j++)
			{
				for (i = 2; i <= 8; i++)
				{
					if (minVal + j * (i - 1) >= maxVal)
					{
						maxVal = minVal + j * (i - 1);
						labelDispReady = true;
						break;
					}
				}
				if (labelDispReady) break;
			}
			// After the search, i holds the number of y lines and j_multiple holds the value step
			// between them. yVal is the pixel gap between lines.
			int j_multiple = j;
			float yVal;
			yVal = (topDotDispY - lowDotDispY) / (i - 1);
			for (j = 0; j < i; j++)
			{
				pen.DashStyle = DashStyle.Solid;
				g.DrawLine(pen, graphX0, (topDotDispY - j * yVal), graphX0 - 5, (topDotDispY - j * yVal));

				pen.DashStyle = DashStyle.Dash;
				g.DrawLine(pen, graphX0, (topDotDispY - j * yVal), graphWidth, (topDotDispY - j * yVal));

				// Each y label is the integer line value with ".00" appended, padded to 5
				// characters.
				g.DrawString((string.Format("{0}.00", minVal + j * j_multiple)).PadLeft(5), font, Brushes.Black, 5, (topDotDispY - j * yVal - 6));
			}


			//// 平均値線を描画する
			float averageDispY = ((maxVal - (float)this.GetAverageVal()) / (maxVal - minVal)) * (topDotDispY - lowDotDispY) + lowDotDispY;
			pen.DashStyle = DashStyle.Solid;
			pen.Color = Color.OrangeRed;
			g.DrawLine(pen, graphX0, averageDispY, graphWidth, averageDispY);

			g.SmoothingMode = SmoothingMode.AntiAlias;

			//// ドットおよび線の描画
			float prevDotY = 0;
			float prevDotX = 0;

			pen.Color = Color.SteelBlue;
			pen.Width = 2;
			info_cnt = this.dispStartElement;
			for (i = 0; i < this.dispElementCnt && info_cnt < this.graphElementList.Count; i++, info_cnt++)
			{
				float dotX = i * dispIntervalX + prevDotDispX;
				float dotY = ((maxVal - (float)this.graphElementList[info_cnt].Val) / (maxVal - minVal)) * (topDotDispY - lowDotDispY) + lowDotDispY;

				//// 線を描画する
				if (prevDotX != 0 && prevDotY != 0)
				{
					g.DrawLine(pen, prevDotX, prevDotY, dotX, dotY);
				}

				prevDotX = dotX;
				prevDotY = dotY;
			}

			//// ドットを描画する
			pen.Width = 1;
			// Dots are drawn in a second pass so they sit on top of every line segment.
			info_cnt = this.dispStartElement;
			for (i = 0; i < this.dispElementCnt && info_cnt < this.graphElementList.Count; i++, info_cnt++)
			{
				float dotX = i * dispIntervalX + prevDotDispX;
				float dotY = ((maxVal - (float)this.graphElementList[info_cnt].Val) / (maxVal - minVal)) * (topDotDispY - lowDotDispY) + lowDotDispY;

				//// 点を描画する
				g.FillEllipse(Brushes.Orange, (dotX - 4), (dotY - 4), 8, 8);
				g.DrawEllipse(pen, (dotX - 4), (dotY - 4), 8, 8);
			}

			pen.Dispose();
			font.Dispose();

		}

		/// <summary>
		/// グラフにする要素を追加する
		/// </summary>
		/// <param name="label">ラベル</param>
		/// <param name="val">要素</param>
		public void AddElement(string label, float val)
		{
			this.graphElementList.Add(new GraphElement(label, val));
		}

		/// <summary>
		/// グラフの要素リストをクリアする
		/// </summary>
		public void ClearElement()
		{
			this.graphElementList.Clear();
		}

		/// <summary>
		/// グラフの表示設定を行う
		/// </summary>
		/// <param name="startelement"></param>
		/// <param name="elementcnt"></param>
		///<param name="s"></param>
		public void SetDispInfo(int startelement, int elementcnt, string s)
		{
			// Only a negative start is clamped. The count and the end of the window are kept as
			// given, and DrawGraph checks them against the list size.
			if (startelement < 0) startelement = 0;
			this.dispStartElement = startelement;
			this.dispElementCnt = elementcnt;
			this.yScaleText = s;
		}

		/// <summary>
		/// 表示対象のデータを全チェックして最大値を返す
		/// </summary>
		/// <returns>表示対象のデータの最大値</returns>
		private float GetMaxVal()
		{
			// This reads element 0 directly, so it relies on DrawGraph returning early when the
			// list is empty.
			float max = graphElementList[0].Val;

			for (int i = 0; i < this.graphElementList.Count; i++)
			{
				if (max < this.graphElementList[i].Val)
				{
					max = this.graphElementList[i].Val;
				}
			}

			return max;
		}

		/// <summary>
		/// 表示対象のデータを全チェックして最小値を返す
		/// </summary>
		/// <returns>表示対象のデータの最小値</returns>
		private float GetMinVal()
		{
			float min = graphElementList[0].Val;

			for (int i = 0; i < this.graphElementList.Count; i++)
			{
				if (min > this.graphElementList[i].Val)
				{
					min = this.graphElementList[i].Val;
				}
			}

			return min;
		}

		/// <summary>
		/// 表示対象のデータを全チェックして平均を返す
		/// </summary>
		/// <returns></returns>
		private float GetAverageVal()
		{
			// This averages all stored elements, not only the visible window.
			float average = 0;

			for (int i = 0; i < this.graphElementList.Count; i++)
			{
				average += this.graphElementList[i].Val;
			}
			average /= this.graphElementList.Count;

			return average;
		}

	}

	/// <summary>
	/// GraphBoxのグラフ描画に使用する構造。
	/// </summary>
	public class GraphElement
	{
		/// <summary>
		/// Label must be non-null for any element that falls in a labelled tick slot, because
		/// DrawGraph reads its Length.
		/// </summary>
		private string label;
		private float val;

		/// <summary>
		/// ラベル、表示位置のプロパティ
		/// </summary>
		public string Label
		{
			get { return this.label; }
			set { this.label = value; }
		}

		/// <summary>
		/// 値、表示値のプロパティ
		/// </summary>
		public float Val
		{
			get { return this.val; }
			set { this.val = value; }
		}

		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		public GraphElement()
		{

		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="s">ラベル</param>
		/// <param name="f">値</param>
		public GraphElement(string s, float f)
		{
			this.label = s;
			this.val = f;
		}
	}

}
