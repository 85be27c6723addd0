using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace GARRETRA.SharedImages
{
	/// <summary>
	/// The suite's catalogue of shared images. Each image is looked up by its IMAGEID and handed out
	/// at the size asked for. The images here are blank placeholders of that size.
	/// </summary>
	public sealed class Images
	{
		/// <summary>The images of the catalogue.</summary>
		public enum IMAGEID
		{
			AnalysisVariable,
			BARGRAPH_TASK_BAR_HORIZONTAL_CHART_BY_VAR_LARGE_BMP,
			BARGRAPH_TASK_BAR_HORIZONTAL_STACK_BY_VAR_LARGE_BMP,
			BARGRAPH_TASK_BAR_HORIZ_DEPTH_VAR_LARGE_BMP,
			BARGRAPH_TASK_BAR_HORIZ_GROUP_VAR_LARGE_BMP,
			BARGRAPH_TASK_BAR_VERTICAL_CHART_BY_VAR_LARGE_BMP,
			BARGRAPH_TASK_BAR_VERTICAL_DEPTH_VAR_LARGE_BMP,
			BARGRAPH_TASK_BAR_VERTICAL_GROUP_VAR_LARGE_BMP,
			BARGRAPH_TASK_BAR_VERTICAL_STACK_BY_VAR_LARGE_BMP,
			BARGRAPH_TASK_HORZ_BARCHART_ICON,
			BARGRAPH_TASK_HORZ_BAR_HEIGHT_VAR_LARGE_BMP,
			BARGRAPH_TASK_MULTIPLE_CHARTS_BMP,
			BARGRAPH_TASK_SK_PROPERTIES_LARGE_BMP,
			BARGRAPH_TASK_VERTICAL_BARCHART_ICON,
			BARGRAPH_TASK_VERTICAL_BAR_HEIGHT_VAR_LARGE_BMP,
			BARGRAPH_TASK_V_BAR_STAT_SYM_SECONDARY_BMP,
			COLUMN_CHART_ICON,
			COMPUTERSMALL,
			COORDS_COLROLE,
			COORDS_PAGEROLE,
			COORDS_ROWROLE,
			ClassLevel,
			DATATASK,
			EDITOR_CLOSED,
			EG_Code_16,
			EG_Icon,
			EG_Warning,
			GRAPHTASKS_MULTIPLE_BG,
			ICON_PIE_BARS,
			ICON_PIE_BAR_HEIGHT_LENGTH_PIC,
			ICON_PIE_CHART_BY,
			ICON_PIE_GROUPS_PIC,
			ICON_PIE_STACK_COMPARISON_PIC,
			ICON_PROPERTIES,
			ICON_STATISTIC,
			IMAGE_SAMPLE_DATA,
			INFORMATIONWZ,
			MESSAGES16,
			MESSAGE_WARNING,
			MultipleCharts,
			PIECHARTLABELEDITDLG_BAR_HORIZONTAL_32x32,
			PIECHARTLABELEDITDLG_BAR_VERTICAL_32x32,
			PIECHARTLABELEDITDLG_DEPTH_32x32,
			PIECHARTLABELEDITDLG_DEPTH_HORIZONTAL_32x32,
			PIECHARTLABELEDITDLG_GROUP_32x32,
			PIECHARTLABELEDITDLG_GROUP_HORIZONTAL_32x32,
			PIECHARTLABELEDITDLG_GROUP_VERTICAL_32x32,
			PIECHARTLABELEDITDLG_STACK_32x32,
			PIECHARTLABELEDITDLG_STACK_HORIZONTAL_32x32,
			PIECHARTLABELEDITDLG_STACK_VERTICAL_32x32,
			SASCODE16,
			SASFORM_WINDOW,
			SASPROGRAM16,
			SCPROCSOURCE_16,
			STPBROWSERINTRWIZTASK,
			STUDIONOTICE,
			TABULATE_CELLS_2_B,
			TABULATE_COLUMN_1,
			TABULATE_COLUMN_MBR_1,
			TABULATE_COLUMN_MBR_2_B,
			TABULATE_INFO,
			TABULATE_PAGE_MBR_1,
			TABULATE_PAGE_MBR_2_B,
			TABULATE_ROW_1,
			TABULATE_ROW_MBR_1,
			TABULATE_ROW_MBR_2_B,
			Variable_16,
			Variable_Numeric_Discrete,
			arrow_down,
			arrow_up,
			checkmark_blank,
			eg_bar_hbars,
			eg_bar_hlen_by,
			eg_bar_hval_by,
			eg_bar_hval_depthby,
			eg_bar_hval_groupby,
			eg_bar_hwid_by,
			eg_bar_vlen_by,
			eg_bar_vvalue_by,
			eg_bar_vvalue_depthby,
			eg_bar_vvalue_groupby,
			eg_bar_vwid_by,
			eg_generic_smp_surrogate,
			folder_closed,
			folder_open,
			parameter_from_task,
			parameter_nonprompted,
			vb_GARRETRAServerServer,
			vb_StoredProcessServerProcess,
			vb_StoredProcessServerTable,
			vb_TasksServerProcessTask,
		}

		/// <summary>The size of a bitmap asked for without a size.</summary>
		private const int BitmapSize = 48;

		private Images()
		{
		}

		/// <summary>
		/// The icon of the given image at width x height. The caller owns the icon and disposes it.
		/// </summary>
		public static Icon GetIcon(IMAGEID id, int width, int height)
		{
			using (Bitmap bmp = GetIconAsBitmap(id, width, height))
			using (MemoryStream stream = new MemoryStream())
			{
				WriteIcon(bmp, stream);
				stream.Position = 0;
				return new Icon(stream, width, height);
			}
		}

		/// <summary>The icon of the given image at width x height, as a bitmap.</summary>
		public static Bitmap GetIconAsBitmap(IMAGEID id, int width, int height)
		{
			return Placeholder(width, height);
		}

		/// <summary>The bitmap of the given image at its own size.</summary>
		public static Bitmap GetBitmap(IMAGEID id)
		{
			return Placeholder(BitmapSize, BitmapSize);
		}

		/// <summary>A blank (transparent) bitmap of the given size.</summary>
		private static Bitmap Placeholder(int width, int height)
		{
			Bitmap bmp = new Bitmap(width, height, PixelFormat.Format32bppArgb);
			using (Graphics g = Graphics.FromImage(bmp))
				g.Clear(Color.Transparent);
			return bmp;
		}

		/// <summary>Writes a one-image .ico file that holds the bitmap as a 32-bit DIB with its mask.</summary>
		private static void WriteIcon(Bitmap bmp, Stream stream)
		{
			int width = bmp.Width, height = bmp.Height;
			int maskStride = ((width + 31) / 32) * 4;
			int imageSize = 40 + width * height * 4 + maskStride * height;
			BinaryWriter w = new BinaryWriter(stream);
			w.Write((short)0);		// reserved
			w.Write((short)1);		// icon
			w.Write((short)1);		// one image
			w.Write((byte)(width >= 256 ? 0 : width));
			w.Write((byte)(height >= 256 ? 0 : height));
			w.Write((byte)0);		// no palette
			w.Write((byte)0);		// reserved
			w.Write((short)1);		// planes
			w.Write((short)32);		// bits per pixel
			w.Write(imageSize);
			w.Write(6 + 16);		// offset of the image
			// BITMAPINFOHEADER: the height counts the image and its mask
			w.Write(40);
			w.Write(width);
			w.Write(height * 2);
			w.Write((short)1);
			w.Write((short)32);
			w.Write(0);
			w.Write(width * height * 4 + maskStride * height);
			w.Write(0);
			w.Write(0);
			w.Write(0);
			w.Write(0);
			// pixels, bottom row first
			for (int y = height - 1; y >= 0; y--)
				for (int x = 0; x < width; x++)
					w.Write(bmp.GetPixel(x, y).ToArgb());
			// the AND mask: every pixel shows the image's own alpha
			w.Write(new byte[maskStride * height]);
			w.Flush();
		}
	}
}
