/*
 * Checks data classes with xUnit. RoundTrip writes a value to XML text and reads it back, so the
 * decoration lists, static items and doors can be checked field by field. Other tests cover the
 * treasure panel's command and its data string, how search results are ordered, and StringList's
 * most-recent-first list with a fixed capacity.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Box.Misc;
using Box.Tabs;
using Box.Tabs.Panels;
using Xunit;

namespace Box.Tests
{
	public class DataTests
	{
		/// <summary>
		/// Serialises to an in-memory string and deserialises a new object, so only fields that
		/// XmlSerializer writes survive.
		/// </summary>
		static T RoundTrip<T>(T value)
		{
			XmlSerializer serializer = new XmlSerializer(typeof(T));
			StringWriter writer = new StringWriter();
			serializer.Serialize(writer, value);
			return (T)serializer.Deserialize(new StringReader(writer.ToString()));
		}

		[Fact]
		public void TreasurePanelGivesItsCommandRefusesNoLevelAndRestoresItsData()
		{
			BoxPanel panel = new TreasurePanel(new string[] { "Felucca", "Trammel" });
			UI.Find<TextBox>(panel, "Level").Text = "3";
			// With level "3" and the panel given "Felucca" and "Trammel", the expected command is
			// "3 Felucca".
			Assert.Equal("3 Felucca", panel.GetCommand(false));
			Assert.Equal(BoxData.PanelType.level_map, panel.PanelType);

			// The data string is the level and the map joined by "|". The same string must come
			// back.
			panel.Data = "5|Trammel";
			Assert.Equal("5|Trammel", panel.Data);

			UI.Find<TextBox>(panel, "Level").Text = "";
			// An empty level must make GetCommand throw CommandNotDefinedException, even with
			// warnings off.
			Assert.Throws<CommandNotDefinedException>(() => panel.GetCommand(false));
		}

		[Fact]
		public void DecoListFromTwoLevelTreeRoundTripsThroughXml()
		{
			TreeView tree = new TreeView();
			TreeNode section = tree.Nodes.Add("Walls");
			TreeNode subsection = section.Nodes.Add("Stone");
			Item item = new Item();
			item.Name = "wall";
			item.ID = 0x1c;
			// Items sit in the Tag of each second-level node as an ArrayList. "Empty" has an empty
			// list and must come back as an element with no children.
			subsection.Tag = new ArrayList(new object[] { item });
			section.Nodes.Add("Empty").Tag = new ArrayList();

			BoxDecoList list = RoundTrip(BoxDecoList.FromTree(tree.Nodes));

			GenericNode walls = (GenericNode)list.Structure[0];
			Assert.Equal("Walls", walls.Name);
			GenericNode stone = (GenericNode)walls.Elements[0];
			Assert.Equal("Stone", stone.Name);
			BoxDeco deco = (BoxDeco)stone.Elements[0];
			Assert.Equal("wall", deco.Name);
			Assert.Equal(0x1c, deco.ID);
			Assert.Empty(((GenericNode)walls.Elements[1]).Elements);
		}

		/// <summary>
		/// Each call builds a separate TreeView with one chain of nodes from a "/"-separated path,
		/// and returns the deepest node. "Deco/Walls" gives "Walls" under "Deco".
		/// </summary>
		static TreeNode Category(string path)
		{
			TreeView tree = new TreeView();
			TreeNodeCollection nodes = tree.Nodes;
			TreeNode node = null;
			foreach (string part in path.Split('/'))
			{
				node = nodes.Add(part);
				nodes = node.Nodes;
			}
			return node;
		}

		[Fact]
		public void SearchResultsSortByCategoryPathThenNameAndRefuseOtherTypes()
		{
			ItemSearchResult a = new ItemSearchResult { CatNode = Category("Deco/Walls"), Name = "b" };
			ItemSearchResult b = new ItemSearchResult { CatNode = Category("Deco/Walls"), Name = "a" };
			ItemSearchResult c = new ItemSearchResult { CatNode = Category("Armor"), Name = "z" };
			ArrayList items = new ArrayList(new object[] { a, b, c });
			items.Sort();
			// Ordering goes by category path first, so "Armor" comes before "Deco/Walls". Within
			// the same path it goes by name, so "a" comes before "b": c, b, a.
			Assert.Equal(new object[] { c, b, a }, items.ToArray());
			// Comparing with a string, or comparing a mobile result with an item result, must
			// throw ArgumentException, not return an order.
			Assert.Throws<ArgumentException>(() => a.CompareTo("a"));

			MobileSearchResult m = new MobileSearchResult { CatNode = Category("Monsters/Undead"), Name = "zombie" };
			MobileSearchResult n = new MobileSearchResult { CatNode = Category("Animals"), Name = "wolf" };
			MobileSearchResult o = new MobileSearchResult { CatNode = Category("Monsters/Undead"), Name = "lich" };
			ArrayList mobiles = new ArrayList(new object[] { m, n, o });
			mobiles.Sort();
			Assert.Equal(new object[] { n, o, m }, mobiles.ToArray());
			Assert.Throws<ArgumentException>(() => m.CompareTo(a));
		}

		[Fact]
		public void StringListKeepsTheNewestFirstAndDropsTheOldest()
		{
			// Capacity 3: new strings go to the front, so after a, b, c the list is c, b, a.
			StringList list = new StringList(3);
			Assert.True(list.Add("a"));
			Assert.True(list.Add("b"));
			Assert.True(list.Add("c"));
			Assert.Equal(new[] { "c", "b", "a" }, list.Strings);

			// Adding "a" again moves it to the front, not in as a duplicate. Adding "d" then drops
			// "b", the oldest.
			Assert.True(list.Add("a"));
			Assert.Equal(new[] { "a", "c", "b" }, list.Strings);

			Assert.True(list.Add("d"));
			Assert.Equal(new[] { "d", "a", "c" }, list.Strings);

			// "d" is already first and "" is empty, so both Add calls return false and change
			// nothing.
			Assert.False(list.Add("d"));
			Assert.False(list.Add(""));
			Assert.Equal(new[] { "d", "a", "c" }, list.Strings);

			// Twelve adds to a capacity of 12 keep all twelve, with the last one added first.
			StringList longer = new StringList(12);
			for (int i = 1; i <= 12; i++)
				longer.Add("s" + i);
			Assert.Equal(12, longer.Strings.Length);
			Assert.Equal("s12", longer.Strings[0]);
		}

		[Fact]
		public void StaticItemsAndDoorsRoundTripThroughXml()
		{
			Item item = new Item();
			item.Name = "chair";
			item.Value = "v";
			item.ID = 0xb4f;
			Subsection subsection = new Subsection();
			subsection.Name = "Chairs";
			subsection.Items.Add(item);
			Category category = new Category();
			category.Name = "Furniture";
			category.Subsections.Add(subsection);
			StaticItems statics = new StaticItems();
			statics.Categories.Add(category);

			Item read = (Item)((Subsection)((Category)RoundTrip(statics).Categories[0]).Subsections[0]).Items[0];
			Assert.Equal("chair", read.Name);
			// ID is compared as a short, the type the test expects the read-back field to have.
			Assert.Equal((short)0xb4f, read.ID);

			Doors doors = new Doors();
			Door door = new Door();
			door.Name = "iron";
			door.Facing = "west";
			door.Type = DoorType.SecretDoor;
			door.ID = 0x675;
			doors.List.Add(door);
			Door back = (Door)RoundTrip(doors).List[0];
			Assert.Equal("west", back.Facing);
			Assert.Equal(DoorType.SecretDoor, back.Type);
			Assert.Equal((short)0x675, back.ID);
		}
	}
}
