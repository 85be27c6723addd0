/*
 * Checks the OLAP analyzer loader shim through its IOLAPAnalyzer and IObjectSafety interfaces. A
 * view XML saved from one shim with an open cube is loaded into a fresh shim, which must keep the
 * connection, the query and the display settings and save the same XML back. A shim with no cube
 * drops settings and answers empty. The object-safety theory checks the shim's answers for each
 * interface id.
 */
using System;
using System.Xml;
using GARRETRA.RENLAREL.OlapAnalyzer.LoaderShim;
using GARRETRA.RENLAREL.Viewer;
using Xunit;

namespace GARRETRA.RENLAREL.OlapAnalyzer.LoaderShim.Tests
{
	public class LoaderShimTests
	{
		/// <summary>
		/// Both strings are read back from the second shim's saved XML, so they must survive the
		/// save and load unchanged.
		/// </summary>
		const string Connection = "Provider=OLAP;Data Source=localhost;Initial Catalog=Sales";
		const string Mdx = "SELECT [Time].Members ON COLUMNS, [Product].Members ON ROWS FROM [Sales]";

		[Fact]
		public void ViewXmlOfAnOpenedCubeReopensItInASecondShim()
		{
			IOLAPAnalyzer first = new OlapAnalyzerLoaderShim();
			// The display settings below are set only after the cube opens, since the second test
			// shows a shim without a cube keeps none.
			first.OpenNewCube(Connection, Mdx);
			first.SlicersVisible = false;
			first.GraphVisible = true;
			first.ViewManagerVisible = true;
			Assert.True(first.ShowCubeExplorer(true));
			Assert.True(first.SetGraphOptions(3, 1, 2));

			IOLAPAnalyzer second = new OlapAnalyzerLoaderShim();
			second.LoadCubeView(first.GetViewXML(), "bookmark");

			XmlDocument doc = new XmlDocument();
			doc.LoadXml(second.GetViewXML());
			string connection, mdx;
			Assert.True(CubeElementView.GetSavedConnectionFromXml(doc, out connection, out mdx));
			Assert.Equal(Connection, connection);
			Assert.Equal(Mdx, mdx);
			Assert.False(second.SlicersVisible);
			Assert.True(second.GraphVisible);
			Assert.True(second.ViewManagerVisible);
			Assert.True(second.CubeExplorerVisible);
			Assert.Equal(3, second.TypeOfGraph);
			// The restored shim must save exactly the first shim's XML, so the round trip neither
			// loses nor adds any setting.
			Assert.Equal(first.GetViewXML(), second.GetViewXML());
		}

		[Fact]
		public void WithoutACubeTheShimAnswersEmptyAndKeepsNoSettings()
		{
			IOLAPAnalyzer shim = new OlapAnalyzerLoaderShim();
			shim.GraphVisible = true;
			shim.TypeOfGraph = 3;
			// Both properties read their defaults right after being set, which shows they are
			// ignored while no cube is open.
			Assert.False(shim.GraphVisible);
			Assert.Equal(0, shim.TypeOfGraph);
			Assert.False(shim.Pivot());
			Assert.Equal(String.Empty, shim.GetViewXML());
		}

		const int S_OK = 0;
		/// <summary>
		/// The unchecked cast is needed because these HRESULT values exceed int.MaxValue.
		/// </summary>
		const int E_FAIL = unchecked((int)0x80004005);
		const int E_NOINTERFACE = unchecked((int)0x80004002);

		[Theory]
		[InlineData("00020400-0000-0000-C000-000000000046", S_OK, 1, 1, S_OK)]          // IDispatch
		[InlineData("a6ef9860-c720-11d0-9337-00a0c90dcaa9", S_OK, 1, 2, E_FAIL)]        // IDispatchEx, data option refused
		[InlineData("0000010A-0000-0000-C000-000000000046", S_OK, 2, 2, S_OK)]          // IPersistStorage
		[InlineData("00000109-0000-0000-C000-000000000046", S_OK, 2, 1, E_FAIL)]        // IPersistStream, caller option refused
		[InlineData("37D84F60-42CB-11CE-8135-00AA004BB851", S_OK, 2, 2, S_OK)]          // IPersistPropertyBag
		[InlineData("00000000-0000-0000-C000-000000000046", E_NOINTERFACE, -1, 1, E_NOINTERFACE)] // IUnknown
		public void ObjectSafetyAnswersForTheInterfacesItKnows(string iid, int getResult, int enabled, int setOptions, int setResult)
		{
			IObjectSafety safety = new OlapAnalyzerLoaderShim();
			Guid riid = new Guid(iid);
			// The value -1 lets the IUnknown row show that the shim leaves enabledOptions
			// untouched when it returns E_NOINTERFACE, while supportedOptions still comes back as
			// 3.
			int supportedOptions = 0, enabledOptions = -1;

			Assert.Equal(getResult, safety.GetInterfaceSafetyOptions(ref riid, ref supportedOptions, ref enabledOptions));
			Assert.Equal(3, supportedOptions);
			Assert.Equal(enabled, enabledOptions);
			// The same value goes in as mask and as enabled options, so IDispatchEx with 2 gives
			// E_FAIL while IPersistStorage with 2 gives S_OK.
			Assert.Equal(setResult, safety.SetInterfaceSafetyOptions(ref riid, setOptions, setOptions));
		}
	}
}
