/*
 * Without game data the travel tab makes no map control and leaves its four map buttons and the
 * world map button disabled.
 */
using System.Windows.Forms;
using Box.Tabs;
using Xunit;

namespace Box.Tests
{
	public class TravelTabTests
	{
		[Fact]
		public void WithoutGameDataTheTabHasNoMapAndItsButtonsAreDisabled()
		{
			using (TravelTab tab = new TravelTab(UI.NoGameData()))
			{
				Assert.Null(tab.Map);
				Assert.False(tab.MapFelucca.Enabled);
				Assert.False(tab.MapTrammel.Enabled);
				Assert.False(tab.MapIlshenar.Enabled);
				Assert.False(tab.MapMalas.Enabled);
				Assert.False(UI.Find<Button>(tab, "ButtonWorldMap").Enabled);
			}
		}
	}
}
