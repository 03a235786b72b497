/*
 * Unit tests of the tagging model: XML round trips of a panel and its clone, the button behaviour
 * names and permanent buttons, and comparisons of lexicon entries through a column's schema. They
 * also cover lexicon editing by value with V1-to-V2 conversion, and schema column lookups. Entry,
 * Player and Panel build the data, and a player's Team column holds a nested team entry. Xml
 * writes a panel to a string, and those strings serve as the measure of equality between panels.
 */
using System.IO;
using System.Text;
using System.Xml;
using Renmevik.Model.Tagging;
using Xunit;

namespace EasyNote.Tests
{
	public class TaggingModelTests
	{
		static LexiconEntry Entry (string column, string value)
		{
			var entry = new LexiconEntry ();
			entry.AddValue (column, new LexiconValue (value));
			return entry;
		}

		static LexiconEntry Player (string name, string team)
		{
			var entry = Entry ("Name", name);
			entry.AddValue ("Team", new LexiconValue (Entry ("Name", team)));
			return entry;
		}

		// Keyword, team and player schemas; the player's team column holds team entries.
		static TaggingPanel Panel ()
		{
			// Three schemas; the player's Team column is typed by the team schema, and only the
			// player schema gets a lexicon.
			var panel = new TaggingPanel { PanelWidth = 10, PanelHeight = 4 };
			var keyword = new Schema { Name = "Keyword", SchemaRef = SchemaRef.KeywordSchema };
			keyword.AddColumnDefinition ("Value", true, true);
			var team = new Schema { Name = "Team", SchemaRef = SchemaRef.TeamSchema };
			team.AddColumnDefinition ("Name", true, true);
			var player = new Schema { Name = "Player", SchemaRef = SchemaRef.PlayerSchema };
			player.AddColumnDefinition ("Name", true, true);
			player.AddColumnDefinition (new SchemaColumnDefinition ("Team", new SchemaColumnType (SchemaRef.TeamSchema), false, true, false));
			panel.AddSchema (keyword);
			panel.AddSchema (team);
			panel.AddSchema (player);
			panel.AddLexicon (new Lexicon (SchemaRef.PlayerSchema, false));
			return panel;
		}

		static string Xml (ITaggingPanel panel)
		{
			var sb = new StringBuilder ();
			// Disposing the writer flushes it into the builder; reading sb before that could miss
			// the end of the document.
			using (var writer = XmlWriter.Create (sb))
				new XMLSerializer (writer).Write (panel);
			return sb.ToString ();
		}

		[Fact]
		public void PanelWrittenToXmlReadsBackEqual ()
		{
			var panel = Panel ();
			// The panel gets a template, a button with a dynamic entry, one constraint of each
			// kind, a game sheet field and a lexicon entry, so each part is serialized.
			var template = new ButtonTemplate (SchemaRef.PlayerSchema) { Category = "Player", ColorTag = "Red", Behavior = ButtonTemplateBehavior.OneButtonSelection };
			panel.AddButtonTemplate (template);
			var button = template.CreateButton (Player ("Ann", "Lions"));
			button.DynamicLexiconEntry = Player ("Bob", "Tigers");
			button.AddConstraint (new DocumentKeywordConstraint ("Team", "Team A"));
			button.AddConstraint (new DocumentKeywordSchemaRefConstraint (SchemaRef.TeamSchema));
			button.AddConstraint (new MatchingConstraint ("Team", Entry ("Name", "Lions")));
			panel.AddTool (1, button);
			panel.GameSheet.SceneDefaultName = "Half";
			panel.GameSheet.AddField (new Field { Category = "Team A", SchemaRef = SchemaRef.TeamSchema, LexiconEntry = Entry ("Name", "Lions") });
			panel.GetLexicon (SchemaRef.PlayerSchema).AddLexiconEntry (Player ("Ann", "Lions"));
			string xml = Xml (panel);

			var read = new TaggingPanel ();
			new XMLDeserializer (XmlReader.Create (new StringReader (xml))).Read (read);

			// Equal serialized text stands for equal panels, both for the one read back and for a
			// clone.
			Assert.Equal (xml, Xml (read));
			Assert.Equal (xml, Xml (panel.Clone ()));
			// Read references are the built-in ones, so reference comparisons keep working.
			Assert.Same (SchemaRef.PlayerSchema, read.ButtonTemplates[0].SchemaRef);
		}

		[Fact]
		public void ButtonBehavioursActOnKeywords ()
		{
			var panel = Panel ();
			var create = new TaggingButton { Behavior = ButtonTemplateBehavior.MultipleButtonSelection };
			var add = new TaggingButton { Behavior = ButtonTemplateBehavior.OneButtonSelection };
			var permanent = new TaggingButton { Behavior = ButtonTemplateBehavior.Switch };

			// The names the factory, the tagging job and the views use meet.
			Assert.Equal (ButtonTemplateBehavior.ToggleLastEvent, create.Behavior);
			Assert.Equal (ButtonTemplateBehavior.LastEvent, add.Behavior);
			Assert.Equal (ButtonTemplateBehavior.PemanentToggleButton, permanent.Behavior);
			// The multiple-selection behaviour does not make its keyword exclusive, the one-button
			// one does.
			Assert.False (create.IsExclusiveKeyword);
			Assert.True (add.IsExclusiveKeyword);

			panel.AddTool (0, permanent);
			// Toggling the same button twice adds it to PermanentButtons and then removes it.
			panel.TogglePermanentButton (permanent);
			Assert.Equal (new[] { permanent }, panel.PermanentButtons);
			panel.TogglePermanentButton (permanent);
			Assert.Empty (panel.PermanentButtons);
		}

		[Fact]
		public void MatchingConstraintComparesThroughTheColumnSchema ()
		{
			var panel = Panel ();
			// The constraint's team name is lower case, yet comparing it with the "Lions" team
			// gives 0, so the comparison through the team schema ignores case.
			var constraint = new MatchingConstraint ("Team", Entry ("Name", "lions"));
			var comparer = new LexiconEntryComparer (panel, panel.GetSchema (SchemaRef.PlayerSchema));
			var teamSchema = panel.GetSchema (SchemaRef.TeamSchema);

			var lion = (LexiconEntry)Player ("Ann", "Lions").Values["Team"].Value;
			var tiger = (LexiconEntry)Player ("Bob", "Tigers").Values["Team"].Value;
			Assert.Equal (0, comparer.Compare (lion, constraint.LexiconEntry, teamSchema));
			Assert.NotEqual (0, comparer.Compare (tiger, constraint.LexiconEntry, teamSchema));
			// Ann/Tigers sorts before Bob/Lions although Tigers comes after Lions, so Name is
			// compared before Team.
			Assert.True (comparer.Compare (Player ("Ann", "Tigers"), Player ("Bob", "Lions")) < 0);
		}

		[Fact]
		public void LexiconEntriesAddMergeAndRemoveByValue ()
		{
			var panel = Panel ();
			var lexicon = panel.GetLexicon (SchemaRef.PlayerSchema);
			lexicon.AddLexiconEntry (Player ("Ann", "Lions"));

			// Two buttons of the old form giving the same player list one lexicon entry.
			var template = new ButtonTemplate (SchemaRef.PlayerSchema);
			var bob = new LexiconEntry ();
			bob.AddKeywordValue ("Bob");
			panel.AddTool (0, template.CreateButton (bob));
			panel.AddTool (1, template.CreateButton (bob.Clone ()));
			panel.ConvertFromV1ToV2 ();
			Assert.Equal (2, lexicon.EntriesCount);
			Assert.Equal ("Bob", lexicon.Entries[1].Values["Name"].Value);

			// Lookup, replacement and removal match a fresh instance equal by value, not the
			// stored object.
			Assert.Equal (0, lexicon.GetLexiconEntryIndex (Player ("Ann", "Lions")));
			lexicon.ReplaceLexiconEntry (Player ("Ann", "Lions"), Player ("Ann", "Tigers"));
			Assert.Equal ("Tigers", ((LexiconEntry)lexicon.Entries[0].Values["Team"].Value).Label);
			lexicon.RemoveLexiconEntry (Player ("Ann", "Tigers"));
			Assert.Equal ("Bob", lexicon.Entries[0].Label);
			Assert.Equal (1, lexicon.EntriesCount);
		}

		[Fact]
		public void SchemaColumnsFindTheirReferencedSchema ()
		{
			var player = Panel ().GetSchema (SchemaRef.PlayerSchema);
			string column;

			// The column whose type refers to the team schema is found by that reference; the
			// keyword schema has no such column.
			Assert.True (player.TryGetColumnNameFromSchemaRef (SchemaRef.TeamSchema, out column));
			Assert.Equal ("Team", column);
			Assert.False (player.TryGetColumnNameFromSchemaRef (SchemaRef.KeywordSchema, out column));
			// Name is the default column and has no column type; an unknown column name gives
			// null.
			Assert.True (player.ColFromName ("Name").IsDefault);
			Assert.Null (player.ColFromName ("Name").ColumnType);
			Assert.Same (SchemaRef.TeamSchema, player.ColFromName ("Team").ColumnType.SchemaRef);
			Assert.Null (player.ColFromName ("Age"));
		}
	}
}
