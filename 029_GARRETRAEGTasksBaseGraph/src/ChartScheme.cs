using System;
using System.Drawing;
using System.IO;
using System.Text;
using GARRETRA.EG.Tasks.TaskSDK;

namespace GARRETRA.EG.Tasks.BaseGraph
{
	/// <summary>
	/// The colour schemes of the graphs: the colours of each scheme, the code that sets them
	/// (GOPTIONS COLORS=) and, for the texture schemes, the pictures in the schemes folder
	/// (PATTERN IMAGE=).
	/// </summary>
	public class ChartScheme
	{
		/// <summary>The schemes. Spellings of one scheme share a value.</summary>
		public enum EChartScheme
		{
			DEFAULT = 0, eDEFAULT = DEFAULT, GarretraDefault = DEFAULT,
			SPRING, eSPRING = SPRING, Spring = SPRING,
			FALL, eFALL = FALL, Fall = FALL,
			SOUTHWEST, eSOUTHWEST = SOUTHWEST, Southwest = SOUTHWEST,
			BEACH, eBEACH = BEACH, Beach = BEACH,
			MIAMI99, eMIAMI99 = MIAMI99, Miami = MIAMI99,
			BRIGHT, eBRIGHT = BRIGHT, Bright = BRIGHT,
			GREYSCALE, eGREYSCALE = GREYSCALE, Grayscale = GREYSCALE,
			COMMERCE, eCOMMERCE = COMMERCE, Commerce = COMMERCE,
			FINANCE, eFINANCE = FINANCE, Finance = FINANCE,
			INDUSTRY, eINDUSTRY = INDUSTRY, Industry = INDUSTRY,
			INTERNATIONAL, eINTERNATIONAL = INTERNATIONAL, International = INTERNATIONAL,
			BRICK, eBRICK = BRICK, Brick = BRICK,
			GRANITE, eGRANITE = GRANITE, Granite = GRANITE,
			MEDICAL, eMEDICAL = MEDICAL, Medical = MEDICAL,
			LEATHER, eLEATHER = LEATHER, Leather = LEATHER,
			COFFEE, eCOFFEE = COFFEE, Coffee = COFFEE,
			BRICKSM, eBRICKSM = BRICKSM, BrickSm = BRICKSM,
			GRANITESM, eGRANITESM = GRANITESM, GraniteSm = GRANITESM,
			MEDICALSM, eMEDICALSM = MEDICALSM, MedicalSm = MEDICALSM,
			LEATHERSM, eLEATHERSM = LEATHERSM, LeatherSm = LEATHERSM,
			COFFEESM, eCOFFEESM = COFFEESM, CoffeeSm = COFFEESM,
			AUTUMN, eAUTUMN = AUTUMN, Autumn = AUTUMN,
			CARNIVAL, eCARNIVAL = CARNIVAL, Carnival = CARNIVAL,
			FESTIVAL, eFESTIVAL = FESTIVAL, Festival = FESTIVAL,
			MAGELLAN, eMAGELLAN = MAGELLAN, Magellan = MAGELLAN,
			NEON, eNEON = NEON, Neon = NEON,
			OCEAN, eOCEAN = OCEAN, Ocean = OCEAN,
			PASTEL, ePASTEL = PASTEL, Pastel = PASTEL,
			PICNIC, ePICNIC = PICNIC, Picnic = PICNIC,
			PINE, ePINE = PINE, Pine = PINE,
			SEASIDE, eSEASIDE = SEASIDE, Seaside = SEASIDE,
			TERRA, eTERRA = TERRA, Terra = TERRA,
			WHEAT, eWHEAT = WHEAT, Wheat = WHEAT,
			WOODLAND, eWOODLAND = WOODLAND, Woodland = WOODLAND,
			BRIGHT91, eBRIGHT91 = BRIGHT91, OLD9_BRIGHT = BRIGHT91, GARRETRA_Enterprise_Guide_9_1_Bright = BRIGHT91,
			GREYSCALE91, eGREYSCALE91 = GREYSCALE91, OLD9_GREYSCALE = GREYSCALE91, GARRETRA_Enterprise_Guide_9_1_Grayscale = GREYSCALE91,
			COMMERCE91, eCOMMERCE91 = COMMERCE91, OLD9_COMMERCE = COMMERCE91, GARRETRA_Enterprise_Guide_9_1_Commerce = COMMERCE91,
			INDUSTRY91, eINDUSTRY91 = INDUSTRY91, OLD9_INDUSTRY = INDUSTRY91, GARRETRA_Enterprise_Guide_9_1_Industry = INDUSTRY91
		}

		/// <summary>The folder of the texture schemes' pictures, beside the graph library.</summary>
		public const string SchemesFolder = "Schemes";

		// The colours of each scheme, in the order of EChartScheme (the texture schemes have the
		// colours their pictures are drawn over).
		private static readonly string[][] s_Colors = new string[][]
		{
			new string[] { "CX3366CC", "CXDC3912", "CXFF9900", "CX109618", "CX990099", "CX0099C6" },	// DEFAULT
			new string[] { "CX9ACD32", "CXFFB6C1", "CX87CEEB", "CXFFFF99", "CXDDA0DD", "CX98FB98" },	// SPRING
			new string[] { "CX8B4513", "CXD2691E", "CXB8860B", "CX800000", "CXCD853F", "CX556B2F" },	// FALL
			new string[] { "CXCC6633", "CX996633", "CX339999", "CXCC9966", "CX663300", "CXFFCC99" },	// SOUTHWEST
			new string[] { "CX00BFFF", "CXF4A460", "CXFFE4B5", "CX20B2AA", "CXFF7F50", "CX4682B4" },	// BEACH
			new string[] { "CXFF1493", "CX00CED1", "CXFFD700", "CX7FFF00", "CXFF6347", "CX9400D3" },	// MIAMI99
			new string[] { "CXFF0000", "CX0000FF", "CX00FF00", "CXFFFF00", "CXFF00FF", "CX00FFFF" },	// BRIGHT
			new string[] { "CX202020", "CX505050", "CX808080", "CXA0A0A0", "CXC0C0C0", "CXE0E0E0" },	// GREYSCALE
			new string[] { "CX003366", "CX336699", "CX6699CC", "CX99CCFF", "CX666666", "CX999999" },	// COMMERCE
			new string[] { "CX006633", "CX339966", "CX66CC99", "CX003300", "CX999966", "CXCCCC99" },	// FINANCE
			new string[] { "CX333366", "CX666699", "CX9999CC", "CX993333", "CXCC6666", "CX999999" },	// INDUSTRY
			new string[] { "CX0033CC", "CXCC0000", "CXFFCC00", "CX009933", "CX000000", "CXFFFFFF" },	// INTERNATIONAL
			new string[] { "CXB22222", "CX8B0000", "CXCD5C5C", "CXA52A2A", "CXDEB887", "CX808080" },	// BRICK
			new string[] { "CX808080", "CXA9A9A9", "CX696969", "CXC0C0C0", "CX778899", "CXD3D3D3" },	// GRANITE
			new string[] { "CX4169E1", "CX87CEFA", "CXFFFFFF", "CXB0C4DE", "CX5F9EA0", "CXADD8E6" },	// MEDICAL
			new string[] { "CX8B4513", "CXA0522D", "CX654321", "CXD2B48C", "CX5C4033", "CXDEB887" },	// LEATHER
			new string[] { "CX6F4E37", "CXC0A080", "CX3B2F2F", "CXA67B5B", "CX4B3621", "CXD2B48C" },	// COFFEE
			new string[] { "CXB22222", "CX8B0000", "CXCD5C5C", "CXA52A2A", "CXDEB887", "CX808080" },	// BRICKSM
			new string[] { "CX808080", "CXA9A9A9", "CX696969", "CXC0C0C0", "CX778899", "CXD3D3D3" },	// GRANITESM
			new string[] { "CX4169E1", "CX87CEFA", "CXFFFFFF", "CXB0C4DE", "CX5F9EA0", "CXADD8E6" },	// MEDICALSM
			new string[] { "CX8B4513", "CXA0522D", "CX654321", "CXD2B48C", "CX5C4033", "CXDEB887" },	// LEATHERSM
			new string[] { "CX6F4E37", "CXC0A080", "CX3B2F2F", "CXA67B5B", "CX4B3621", "CXD2B48C" },	// COFFEESM
			new string[] { "CXCC5500", "CXAA3300", "CXDDAA00", "CX886600", "CX664422", "CXBB7744" },	// AUTUMN
			new string[] { "CXFF3366", "CX33CCFF", "CXFFCC00", "CX66FF33", "CXCC33FF", "CXFF9933" },	// CARNIVAL
			new string[] { "CXCC0033", "CXFF9900", "CX339900", "CX0066CC", "CX990099", "CXFFCC33" },	// FESTIVAL
			new string[] { "CX336699", "CX996633", "CX669933", "CXCC9933", "CX663366", "CX339999" },	// MAGELLAN
			new string[] { "CXFF00FF", "CX00FF00", "CX00FFFF", "CXFFFF00", "CXFF6600", "CX6600FF" },	// NEON
			new string[] { "CX000080", "CX0000CD", "CX1E90FF", "CX00CED1", "CX40E0D0", "CXAFEEEE" },	// OCEAN
			new string[] { "CXFFD1DC", "CXAEC6CF", "CXFDFD96", "CX77DD77", "CXB39EB5", "CXFFB347" },	// PASTEL
			new string[] { "CXCC0000", "CXFFFFFF", "CX009900", "CXFFCC66", "CX3366CC", "CX996633" },	// PICNIC
			new string[] { "CX01796F", "CX2E8B57", "CX556B2F", "CX8FBC8F", "CX6B8E23", "CX8B7355" },	// PINE
			new string[] { "CX4682B4", "CXF5DEB3", "CX5F9EA0", "CXFFFAF0", "CX87CEEB", "CXBC8F8F" },	// SEASIDE
			new string[] { "CXE2725B", "CXA0522D", "CXCD853F", "CX8B5A2B", "CXDAA520", "CX6B4423" },	// TERRA
			new string[] { "CXF5DEB3", "CXDEB887", "CXD2B48C", "CXC19A6B", "CXE3C16F", "CXA67B5B" },	// WHEAT
			new string[] { "CX228B22", "CX556B2F", "CX8B4513", "CX6B8E23", "CXA0522D", "CX2F4F4F" },	// WOODLAND
			new string[] { "CXFF0000", "CX0000FF", "CX00FF00", "CXFFFF00", "CXFF00FF", "CX00FFFF" },	// BRIGHT91
			new string[] { "CX202020", "CX505050", "CX808080", "CXA0A0A0", "CXC0C0C0", "CXE0E0E0" },	// GREYSCALE91
			new string[] { "CX003366", "CX336699", "CX6699CC", "CX99CCFF", "CX666666", "CX999999" },	// COMMERCE91
			new string[] { "CX333366", "CX666699", "CX9999CC", "CX993333", "CXCC6666", "CX999999" }	// INDUSTRY91
		};

		// The pictures of the texture schemes, in the order of EChartScheme.
		private static readonly string[] s_Textures = new string[]
		{
			"brick", "granite", "medical", "leather", "coffee", "bricksm", "granitesm", "medicalsm", "leathersm", "coffeesm"
		};

		/// <summary>True for the schemes drawn with pictures from the schemes folder.</summary>
		public static bool IsTexture(EChartScheme scheme)
		{
			return scheme >= EChartScheme.BRICK && scheme <= EChartScheme.COFFEESM;
		}

		/// <summary>The colours of the scheme, as CXrrggbb codes.</summary>
		public static string[] GetColorCodes(EChartScheme scheme)
		{
			return s_Colors[(int)scheme];
		}

		/// <summary>The colours of the scheme, for drawing.</summary>
		public static Color[] GetColors(EChartScheme scheme)
		{
			string[] codes = GetColorCodes(scheme);
			Color[] colors = new Color[codes.Length];
			for (int i = 0; i < codes.Length; i++)
				colors[i] = PropertyColor.ParseColor(codes[i]);
			return colors;
		}

		/// <summary>The folder of the texture pictures (see <see cref="SchemesFolder"/>).</summary>
		public static string SchemesDirectory
		{
			get { return Path.Combine(Path.GetDirectoryName(typeof(ChartScheme).Assembly.Location), SchemesFolder); }
		}

		/// <summary>Whether the texture schemes can be offered: their folder is there.</summary>
		public static bool DoesSchemesDirectoryExist(TaskModel model)
		{
			return Directory.Exists(SchemesDirectory);
		}

		/// <summary>
		/// The code that sets the scheme: the colours (GOPTIONS COLORS=(...)) and, for a texture
		/// scheme, the picture the bars are filled with (PATTERN1 IMAGE=). Each statement ends
		/// with lineEnd.
		/// </summary>
		public static string GetGARRETRACode(EChartScheme scheme, TaskModel model, string lineEnd)
		{
			StringBuilder code = new StringBuilder();
			code.Append("GOPTIONS COLORS=(");
			code.Append(string.Join(" ", GetColorCodes(scheme)));
			code.Append(");").Append(lineEnd);
			if (IsTexture(scheme))
			{
				string picture = Path.Combine(SchemesDirectory, s_Textures[scheme - EChartScheme.BRICK] + ".gif");
				code.Append("PATTERN1 IMAGE=\"").Append(picture.Replace("\"", "\"\"")).Append("\";").Append(lineEnd);
			}
			return code.ToString();
		}
	}
}
