/*
 * Builds preset tagging panels and wraps a panel in a presenter template item that can be stored.
 * The richer panels (tutorial, blank, duel and team) share the keyword, team and player schemas
 * from AddTeamManagerSchemas, add button templates, empty player and team lexicons and game-sheet
 * fields, and finish with ConvertFromV1ToV2. The EasyTag builders use only a keyword schema and
 * one action template, and end by setting Locked. Where buttons exist, each comes from a
 * template's CreateButton with a lexicon entry, is placed with Left/Top/Width/Height, and is added
 * through AddTool(0, ...). CreateTemporaryTaggingTemplate makes an unsaved item, and
 * CreateTaggingTemplatePresenterItemFromModel builds on it and then stores the result through
 * AddTaggingTemplateToDB.
 */
using System;
using System.IO;
using System.Xml;
using Renmevik.Application.EasyNote.Base.Resources;
using Renmevik.Model.Presenter;
using Renmevik.Model.Session;
using Renmevik.Model.Tagging;

namespace Renmevik.Application.EasyNote.Base
{
    /// <summary>
	/// this class is used to create panel used by easynote and easytag
	/// </summary>
	public class TaggingPanelFactory
	{
		/// <summary>
		/// Registers the three schemas the richer panels share: a keyword schema with one Value
		/// column, a team schema with a name column, and a player schema with a name column plus a
		/// team column. The team column's type is built from teamSchema.SchemaRef, so teamSchema
		/// has to exist before that column is defined. The schemas reach the panel in keyword,
		/// team, player order. The EasyTag builders do not call this and build only the keyword
		/// schema inline.
		/// </summary>
		public static void AddTeamManagerSchemas(TaggingPanel panel)
		{
			var keywordSchema = new Schema
			{
				Name    = @"Keyword",
				SchemaRef = SchemaRef.KeywordSchema
			};
			// The keyword column is named by the literal "Value", while the team and player
			// columns take their names from EasyNoteBaseStrings; every EasyTag builder repeats
			// this same literal definition.
			keywordSchema.AddColumnDefinition("Value", true, true);

			Schema teamSchema = new Schema
			{
				Name    = EasyNoteBaseStrings.TaggingPanelModel_TeamCategory,
				SchemaRef = SchemaRef.TeamSchema
			};
			teamSchema.AddColumnDefinition(EasyNoteBaseStrings.Schema_Team_NameColumn, true, true);

			Schema playerSchema = new Schema
			{
				Name    = EasyNoteBaseStrings.TaggingPanelModel_PlayerCategory,
				SchemaRef = SchemaRef.PlayerSchema
			};
			playerSchema.AddColumnDefinition(EasyNoteBaseStrings.Schema_Player_NameColumn, true, true);
			// Unlike the name column, this one is given as a full SchemaColumnDefinition whose
			// SchemaColumnType refers to the team schema's SchemaRef, which links a player entry
			// to a team entry.
			playerSchema.AddColumnDefinition(new SchemaColumnDefinition(EasyNoteBaseStrings.Schema_Player_TeamColumn,
				new SchemaColumnType(teamSchema.SchemaRef), false, true, false));

			panel.AddSchema(keywordSchema);
			panel.AddSchema(teamSchema);
			panel.AddSchema(playerSchema);
		}
		/// <summary>
		/// Builds the tutorial panel: shared schemas, three templates, eight buttons, empty player
		/// and team lexicons, a tournament field, then the V1-to-V2 conversion. Button coordinates
		/// use twice the panel's size: PanelWidth 10 and PanelHeight 4 become 20 units across and 8
		/// down, and the columns below fill that exactly (8 + 4 + 4 + 4 = 20).
		/// </summary>
		public static ITaggingPanel CreateTutorialPanel()
		{
			// Create panel
            TaggingPanel panel = new TaggingPanel
            {
                PanelWidth = 10,
                PanelHeight = 4
            };

			// Set Scene Default name
			panel.GameSheet.SceneDefaultName = EasyNoteBaseStrings.TaggingPanelModel_DefaultPeriodName;

			// Add Schema
			AddTeamManagerSchemas(
				panel);

			// Add button templates
			ButtonTemplate bt_actions = new ButtonTemplate(SchemaRef.KeywordSchema)
			{
				Category = EasyNoteBaseStrings.TaggingPanelModel_ActionCategory
			};
			
			// ColorTag is stored as the enum name string produced by ToString, the same form every
			// button's ColorTag uses below.
			bt_actions.ColorTag = ColorTag.Blue.ToString();
			// Actions allow several buttons to be selected together; outcomes and players below
			// use OneButtonSelection.
			bt_actions.Behavior = ButtonTemplateBehavior.MultipleButtonSelection;
			panel.AddButtonTemplate(bt_actions);

			ButtonTemplate bt_outcomes = new ButtonTemplate(SchemaRef.KeywordSchema)
			{
				Category = EasyNoteBaseStrings.TaggingPanelModel_OutcomeCategory
			};
			
			bt_outcomes.ColorTag = ColorTag.Green.ToString();
            bt_outcomes.Behavior = ButtonTemplateBehavior.OneButtonSelection;
			panel.AddButtonTemplate(bt_outcomes);
		
			ButtonTemplate bt_players = new ButtonTemplate(SchemaRef.PlayerSchema)
			{
				Category = EasyNoteBaseStrings.TaggingPanelModel_PlayerCategory
			};
			
			bt_players.ColorTag = ColorTag.Red.ToString();
            bt_players.Behavior = ButtonTemplateBehavior.OneButtonSelection;
			panel.AddButtonTemplate(bt_players);

			// Lexicon
			LexiconEntry le_Action1 = new LexiconEntry();
			// Each lexicon entry carries one keyword from EasyNoteBaseStrings and is later passed
			// to CreateButton on the template whose schema it belongs to.
			le_Action1.AddKeywordValue(EasyNoteBaseStrings.TaggingPanelModel_Tutorial_ActionKeyword_Phase);

			LexiconEntry le_Action2 = new LexiconEntry();
			le_Action2.AddKeywordValue(EasyNoteBaseStrings.TaggingPanelModel_Tutorial_ActionKeyword_Action1);

			LexiconEntry le_Action3 = new LexiconEntry();
			le_Action3.AddKeywordValue(EasyNoteBaseStrings.TaggingPanelModel_Tutorial_ActionKeyword_Action2);

			LexiconEntry le_Outcome1 = new LexiconEntry();
			le_Outcome1.AddKeywordValue(EasyNoteBaseStrings.TaggingPanelModel_Tutorial_OutcomeKeyword_Good);

			LexiconEntry le_Outcome2 = new LexiconEntry();
			le_Outcome2.AddKeywordValue(EasyNoteBaseStrings.TaggingPanelModel_Tutorial_OutcomeKeyword_Bad);

			LexiconEntry le_Player1 = new LexiconEntry();
			le_Player1.AddKeywordValue(EasyNoteBaseStrings.TaggingPanelModel_Tutorial_PlayerKeyword_Player1);

			LexiconEntry le_Player2 = new LexiconEntry();
			le_Player2.AddKeywordValue(EasyNoteBaseStrings.TaggingPanelModel_Tutorial_PlayerKeyword_Player2);

			// x is the left edge, in layout units, of the column being placed; after each column
			// it advances by that column's width.
			int x = 0;

			// The phase button spans the full 8-unit height and the first 8 units of width, so the
			// next column starts at x = 8.
			TaggingButton b = bt_actions.CreateButton(le_Action1);
			b.Label = EasyNoteBaseStrings.TaggingPanelModel_Tutorial_ActionKeyword_Phase_Label;
			b.Left = x;
			b.Top = 0;
			b.Width = 8;
			b.Height = 8;

			b.ColorTag = ColorTag.Yellow.ToString();
           
            // Zero preroll with a duration of -1 is also used for the judo Hajime and Matte
            // buttons, and the duel Point button pairs -1 with a 2-second preroll; the other timed
            // buttons use positive tick counts instead.
            b.PrerollInTicks = TimeSpan.FromSeconds(0).Ticks;
			b.DurationInTicks = -1;
			// Every tool in this file is added with 0 as the first argument of AddTool.
			panel.AddTool(0, b);

			x += 8;

			// Action2 goes on top (Top 0) and Action1 below it (Top 4) in the same 4-unit column
			// at x = 8, so the two stack to the phase button's 8-unit height.
			b = bt_actions.CreateButton(le_Action3);
			b.Label = EasyNoteBaseStrings.TaggingPanelModel_Tutorial_ActionKeyword_Action2_Label;
			b.Left = x;
			b.Top = 0;
			b.Width = 4;
			b.Height = 4;
            b.ColorTag = ColorTag.Green.ToString();
            // Times are stored in TimeSpan ticks of 100 nanoseconds: 5 seconds is 50,000,000
            // ticks. Action1 below uses 10 seconds, that is 100,000,000 ticks, for both values.
            b.DurationInTicks = TimeSpan.FromSeconds(5).Ticks;
			b.PrerollInTicks = TimeSpan.FromSeconds(5).Ticks;
			panel.AddTool(0, b);

			b = bt_actions.CreateButton(le_Action2);
			b.Label = EasyNoteBaseStrings.TaggingPanelModel_Tutorial_ActionKeyword_Action1_Label;
			b.Left = x;
			b.Top = 4;
			b.Width = 4;
			b.Height = 4;
            b.ColorTag = ColorTag.Green.ToString();
            b.DurationInTicks = TimeSpan.FromSeconds(10).Ticks;
			b.PrerollInTicks = TimeSpan.FromSeconds(10).Ticks;
			panel.AddTool(0, b);

			// x is now 12, the outcome column.
			x += 4;

			// Outcome buttons get no preroll or duration here; Bad sits on top and Good below.
			b = bt_outcomes.CreateButton(le_Outcome2);
			b.Label = EasyNoteBaseStrings.TaggingPanelModel_Tutorial_OutcomeKeyword_Bad_Label;
			b.Left = x;
			b.Top = 0;
			b.Width = 4;
			b.Height = 4;
            b.ColorTag = ColorTag.Blue.ToString();
            
            panel.AddTool(0, b);

			b = bt_outcomes.CreateButton(le_Outcome1);
			b.Label = EasyNoteBaseStrings.TaggingPanelModel_Tutorial_OutcomeKeyword_Good_Label;
			b.Left = x;
			b.Top = 4;
			b.Width = 4;
			b.Height = 4;
            b.ColorTag = ColorTag.Orange.ToString();
            

			panel.AddTool(0, b);

			// x is now 16. The last 4-unit column ends exactly at unit 20.
			x += 4;

			// Player buttons get no Label, ColorTag or timing here, so they keep whatever
			// CreateButton gave them; Player2 sits on top and Player1 below.
			b = bt_players.CreateButton(le_Player2);
			b.Left = x;
			b.Top = 0;
			b.Width = 4;
			b.Height = 4;
			panel.AddTool(0, b);

			b = bt_players.CreateButton(le_Player1);
			b.Left = x;
			b.Top = 4;
			b.Width = 4;
			b.Height = 4;
			panel.AddTool(0, b);

			// Add Lexicon
			Lexicon lp = new Lexicon(SchemaRef.PlayerSchema, false);
			// Player and team lexicons are created empty, with the false flag, after all tools
			// have been added.
			panel.AddLexicon(lp);

			Lexicon lt = new Lexicon(SchemaRef.TeamSchema, false);
			panel.AddLexicon(lt);

			// Add Fields
			Field field1 = new Field
			{
				Category  = EasyNoteBaseStrings.TaggingPanelModel_Tutorial_Tournament_Name,
				SchemaRef = SchemaRef.KeywordSchema
			};
			
			// One game-sheet field, bound to the keyword schema, holds the tournament name.
			panel.GameSheet.AddField(field1);

			// ConvertFromV1ToV2 runs only once schemas, templates, tools, lexicons and fields are
			// all in place; the locked EasyTag builders return without calling it.
			panel.ConvertFromV1ToV2();
			return panel;
		}


		/// <summary>
		/// Builds a locked grid of identical gray, unlabeled keyword buttons. nRow becomes
		/// PanelWidth and nColumn becomes PanelHeight, so nRow counts grid columns across and
		/// nColumn counts cells down each column. Every button is 2 by 2 units, one full panel
		/// cell. If either argument is zero, the loop runs no times and the panel has no buttons.
		/// </summary>
		internal static ITaggingPanel CreateEasyTagPanel(int nRow, int nColumn)
		{
			TaggingPanel panel = new TaggingPanel
			{
				PanelHeight = nColumn,
				PanelWidth = nRow,				
			};
			
			panel.GameSheet.SceneDefaultName = EasyNoteBaseStrings.TaggingPanelModel_DefaultPeriodName;

			// Add Schema
			Schema keywordSchema = new Schema
			{
				Name    = @"Keyword",
				SchemaRef = SchemaRef.KeywordSchema
			};
			keywordSchema.AddColumnDefinition("Value", true, true);
			panel.AddSchema(keywordSchema);

			// The EasyTag builders use this single blue, multiple-selection action template; each
			// button then sets its own color.
			ButtonTemplate bt_actions = new ButtonTemplate(SchemaRef.KeywordSchema)
			{
				Category     = EasyNoteBaseStrings.TaggingPanelModel_ActionCategory,
                ColorTag = ColorTag.Blue.ToString(),
                Behavior     = ButtonTemplateBehavior.MultipleButtonSelection
			};


			panel.AddButtonTemplate(bt_actions);

			LexiconEntry le_Action1 = new LexiconEntry();
			// One lexicon entry holding the empty-keyword resource is created once and passed to
			// CreateButton for every button in the loop.
			le_Action1.AddKeywordValue(EasyNoteBaseStrings.TaggingPanelModel_Empty_Keyword);

			for (int i = 0; i < nRow * nColumn; i++)
			{
				TaggingButton b = bt_actions.CreateButton(le_Action1);				
				b.Label = string.Empty;
				// Buttons fill the grid column by column from the bottom up: i / nColumn picks the
				// column, and the flipped i % nColumn picks the row. For nRow = 3 and nColumn = 2:
				// i = 0 gives Left 0, Top 2 (bottom); i = 1 gives Left 0, Top 0; i = 2 gives Left
				// 2, Top 2; and i = 5 ends at Left 4, Top 0.
				b.Left = i / nColumn * (2);
				int row = (nColumn - 1) - (i % nColumn);
				b.Top = row * (2);
				b.Width = 2;
				b.Height = 2;
				b.ColorTag = ColorTag.Gray.ToString();
				// Every grid button gets a 2-second preroll and a 4-second duration, that is
				// 20,000,000 and 40,000,000 ticks.
				b.PrerollInTicks = TimeSpan.FromSeconds(2).Ticks;
				b.DurationInTicks = TimeSpan.FromSeconds(4).Ticks;
				panel.AddTool(0, b);
			}

			// The panel is locked only after all buttons have been added.
			panel.Locked = true;

			return panel;
		}

		/// <summary>
		/// Prepares the same locked frame as CreateEasyTagPanel, with the same nRow-to-width and
		/// nColumn-to-height swap, keyword schema and action template, but adds no buttons and no
		/// lexicon entry.
		/// </summary>
		public static ITaggingPanel CreateOldEasyTagImportPanel(int nRow, int nColumn)
		{
			TaggingPanel panel = new TaggingPanel()
			{
				PanelHeight = nColumn,
				PanelWidth = nRow,
			};			
			
			panel.GameSheet.SceneDefaultName = EasyNoteBaseStrings.TaggingPanelModel_DefaultPeriodName;

			// Add Schema
			Schema keywordSchema = new Schema
			{
				Name    = @"Keyword",
				SchemaRef = SchemaRef.KeywordSchema
			};
			keywordSchema.AddColumnDefinition("Value", true, true);
			panel.AddSchema(keywordSchema);

			ButtonTemplate bt_actions = new ButtonTemplate(SchemaRef.KeywordSchema)
			{
				Category     = EasyNoteBaseStrings.TaggingPanelModel_ActionCategory,
                ColorTag = ColorTag.Blue.ToString(),
            Behavior     = ButtonTemplateBehavior.MultipleButtonSelection
			};


			panel.AddButtonTemplate(bt_actions);

			// Not really a complete EasyTag panel but give the control of the first row for the import
			panel.Locked = true;

			return panel;
		}


		/// <summary>
		/// Builds a fixed two-button panel 1 cell wide and 2 cells tall, that is 2 by 4 units. Good
		/// and Bad each take one unit of width and the full 4-unit height, side by side. They use
		/// the same 2-second preroll and 4-second duration as the generic EasyTag grid.
		/// </summary>
		internal static ITaggingPanel CreateEasyTagGoodBad()
		{
			TaggingPanel panel = new TaggingPanel
			{								
				PanelHeight = 2,
				PanelWidth = 1,
			};			
			
			panel.GameSheet.SceneDefaultName = EasyNoteBaseStrings.TaggingPanelModel_DefaultPeriodName;

			// Add Schema
			Schema keywordSchema = new Schema
			{
				Name    = @"Keyword",
				SchemaRef = SchemaRef.KeywordSchema
			};
			keywordSchema.AddColumnDefinition("Value", true, true);
			panel.AddSchema(keywordSchema);

			ButtonTemplate bt_actions = new ButtonTemplate(SchemaRef.KeywordSchema)
			{
				Category     = EasyNoteBaseStrings.TaggingPanelModel_ActionCategory,
                ColorTag = ColorTag.Blue.ToString(),
                Behavior     = ButtonTemplateBehavior.MultipleButtonSelection
			};
			panel.AddButtonTemplate(bt_actions);

			LexiconEntry le_Good = new LexiconEntry();
			le_Good.AddKeywordValue(EasyNoteBaseStrings.TaggingPanelModel_EasyTag_Tuto_GoodBad_Good);
			LexiconEntry le_Bad = new LexiconEntry();
			le_Bad.AddKeywordValue(EasyNoteBaseStrings.TaggingPanelModel_EasyTag_Tuto_GoodBad_Bad);

			// Good
			TaggingButton b = bt_actions.CreateButton(le_Good);
			b.Label = string.Empty;
			b.Left = 0;
			b.Top = 0;
			b.Width = 1;
			b.Height = 4;
			b.ColorTag = ColorTag.Green.ToString();
         
            b.PrerollInTicks = TimeSpan.FromSeconds(2).Ticks;
			b.DurationInTicks = TimeSpan.FromSeconds(4).Ticks;
			panel.AddTool(0, b);

			// Bad
			b = bt_actions.CreateButton(le_Bad);
			b.Label = string.Empty;
			// Bad sits to the right of Good at Left 1, which fills the second and last unit of
			// width.
			b.Left = 1;
			b.Top = 0;
			b.Width = 1;
			b.Height = 4;
			b.ColorTag = ColorTag.Blue.ToString();
         
            b.PrerollInTicks = TimeSpan.FromSeconds(2).Ticks;
			b.DurationInTicks = TimeSpan.FromSeconds(4).Ticks;
			panel.AddTool(0, b);

			panel.Locked = true;
		
			return panel;
		}

		/// <summary>
		/// Builds a locked 5 by 2 grid like CreateEasyTagPanel, but here nColumn is the width and
		/// nRow the height, so the layout math divides by nRow. The first four buttons get tennis
		/// keywords and colors; the other six keep the empty keyword and gray.
		/// </summary>
		internal static ITaggingPanel CreateEasyTagTennis()
		{
			int nColumn = 5;
			int nRow = 2;
			TaggingPanel panel = new TaggingPanel();
			panel.PanelHeight = nRow;
			panel.PanelWidth = nColumn;
			panel.GameSheet.SceneDefaultName = EasyNoteBaseStrings.TaggingPanelModel_DefaultPeriodName;

			// Add Schema
			Schema keywordSchema = new Schema
			{
				Name    = @"Keyword",
				SchemaRef = SchemaRef.KeywordSchema
			};
			keywordSchema.AddColumnDefinition("Value", true, true);
			panel.AddSchema(keywordSchema);

			ButtonTemplate bt_actions = new ButtonTemplate(SchemaRef.KeywordSchema)
			{
				Category     = EasyNoteBaseStrings.TaggingPanelModel_ActionCategory,
                ColorTag = ColorTag.Blue.ToString(),
                Behavior     = ButtonTemplateBehavior.MultipleButtonSelection
			};


			panel.AddButtonTemplate(bt_actions);

			// Create a button for each element
			for (int i = 0; i < nColumn * nRow; i++)
			{
				LexiconEntry le = new LexiconEntry();
				string sKeyword = EasyNoteBaseStrings.TaggingPanelModel_Empty_Keyword;
				string sColorTag = ColorTag.Gray.ToString();

				// Only indices 0 to 3 are renamed. With two cells per column they fill the first
				// two columns: i = 0 sits bottom left (Left 0, Top 2), and i = 3 sits at the top
				// of the second column (Left 2, Top 0).
				if (i == 0)
				{
					sKeyword = EasyNoteBaseStrings.TaggingPanelModel_EasyTag_Tuto_Tennis_ServeMade;
					sColorTag= ColorTag.Green.ToString();                    
				}
                
				else if (i == 1)
				{
					sKeyword = EasyNoteBaseStrings.TaggingPanelModel_EasyTag_Tuto_Tennis_ServeMissed;
					sColorTag= ColorTag.Violet.ToString();
                }
				else if (i == 2)
				{
					sKeyword = EasyNoteBaseStrings.TaggingPanelModel_EasyTag_Tuto_Tennis_Winner;
					sColorTag= ColorTag.Orange.ToString();
                }
				else if (i == 3)
				{
					sKeyword = EasyNoteBaseStrings.TaggingPanelModel_EasyTag_Tuto_Tennis_UnforcedError;
					sColorTag= ColorTag.Blue.ToString();
                }

				// Each button gets its own new lexicon entry here, unlike CreateEasyTagPanel,
				// which passes one shared entry to every button.
				le.AddKeywordValue(sKeyword);
				TaggingButton b = bt_actions.CreateButton(le);				
				b.Label = string.Empty;
				// i / nRow picks the column, and (nRow - 1) - i % nRow puts even indices on the
				// bottom row; i = 9 lands at Left 8, Top 0, the top right of the 10 by 4 unit
				// area.
				b.Left = i / nRow * (2);
				int row = (nRow - 1) - (i % nRow);
				b.Top = row * (2);
				b.Width = 2;
				b.Height = 2;
				b.ColorTag = sColorTag;
                b.PrerollInTicks = System.TimeSpan.FromSeconds(2).Ticks;
                b.DurationInTicks = System.TimeSpan.FromSeconds(4).Ticks;
				panel.AddTool(0, b);
			}

			panel.Locked = true;

		
			return panel;
		}

		/// <summary>
		/// Uses the same 5 by 2 locked grid and placement as CreateEasyTagTennis, with soccer
		/// keywords on the first four buttons. The preroll and duration locals, 10 and 12 seconds,
		/// are not changed by any branch, so every button gets the same timing.
		/// </summary>
		internal static ITaggingPanel CreateEasyTagSoccer()
		{
			int nColumn = 5;
			int nRow = 2;
			TaggingPanel panel = new TaggingPanel();
			panel.PanelHeight = nRow;
			panel.PanelWidth = nColumn;
			panel.GameSheet.SceneDefaultName = EasyNoteBaseStrings.TaggingPanelModel_DefaultPeriodName;

			// Add Schema
			Schema keywordSchema = new Schema
			{
				Name    = @"Keyword",
				SchemaRef = SchemaRef.KeywordSchema
			};
			keywordSchema.AddColumnDefinition("Value", true, true);
			panel.AddSchema(keywordSchema);

			ButtonTemplate bt_actions = new ButtonTemplate(SchemaRef.KeywordSchema)
			{
				Category     = EasyNoteBaseStrings.TaggingPanelModel_ActionCategory,
                ColorTag = ColorTag.Blue.ToString(),
                Behavior     = ButtonTemplateBehavior.MultipleButtonSelection
			};


			panel.AddButtonTemplate(bt_actions);

			// Create a button for each element
			for (int i = 0; i < nColumn * nRow; i++)
			{
				LexiconEntry le = new LexiconEntry();
				string sKeyword = EasyNoteBaseStrings.TaggingPanelModel_Empty_Keyword;
				string sColorTag = ColorTag.Gray.ToString();
				long preroll = TimeSpan.FromSeconds(10).Ticks;
				long duration = TimeSpan.FromSeconds(12).Ticks;
				if (i == 0)
				{
					sKeyword = EasyNoteBaseStrings.TaggingPanelModel_EasyTag_Tuto_Soccer_Chance;
					sColorTag = ColorTag.Green.ToString();				
				}
				else if (i == 1)
				{
                    sKeyword = EasyNoteBaseStrings.TaggingPanelModel_EasyTag_Tuto_Soccer_Corner;
                    sColorTag = ColorTag.Red.ToString();
                    
                }
				
				else if (i == 2)
				{
					sKeyword = EasyNoteBaseStrings.TaggingPanelModel_EasyTag_Tuto_Soccer_FreeKick;
                    sColorTag = ColorTag.Orange.ToString();
                   
                }
				else if (i == 3)
				{
					sKeyword = EasyNoteBaseStrings.TaggingPanelModel_EasyTag_Tuto_Soccer_Goal;
                    sColorTag = ColorTag.Blue.ToString();
                    
                }

				le.AddKeywordValue(sKeyword);
				TaggingButton b = bt_actions.CreateButton(le);				
				b.Label = string.Empty;
				b.Left = i / nRow * (2);
				int row = (nRow - 1) - (i % nRow);
				b.Top = row * (2);
				b.Width = 2;
				b.Height = 2;
				b.ColorTag = sColorTag;
                b.PrerollInTicks = preroll;
                b.DurationInTicks = duration;
				panel.AddTool(0, b);
			}

			panel.Locked = true;

		
			return panel;
		}

		/// <summary>
		/// Uses the same 5 by 2 layout as the tennis and soccer grids, but with five named buttons
		/// and timing set per button. The defaults of 4 seconds for both preroll and duration
		/// remain on the five empty gray buttons.
		/// </summary>
		internal static ITaggingPanel CreateEasyTagJudo()
		{
			int nColumn = 5;
			int nRow = 2;
			TaggingPanel panel = new TaggingPanel();
			panel.PanelHeight = nRow;
			panel.PanelWidth = nColumn;
			panel.GameSheet.SceneDefaultName = EasyNoteBaseStrings.TaggingPanelModel_DefaultPeriodName;

			// Add Schema
			Schema keywordSchema = new Schema
			{
				Name    = @"Keyword",
				SchemaRef = SchemaRef.KeywordSchema
			};
			keywordSchema.AddColumnDefinition("Value", true, true);
			panel.AddSchema(keywordSchema);

			ButtonTemplate bt_actions = new ButtonTemplate(SchemaRef.KeywordSchema)
			{
				Category     = EasyNoteBaseStrings.TaggingPanelModel_ActionCategory,
                ColorTag = ColorTag.Blue.ToString(),
                Behavior     = ButtonTemplateBehavior.MultipleButtonSelection
			};


			panel.AddButtonTemplate(bt_actions);

			// Create a button for each element
			for (int i = 0; i < nColumn * nRow; i++)
			{
				LexiconEntry le = new LexiconEntry();
				string sKeyword = EasyNoteBaseStrings.TaggingPanelModel_Empty_Keyword;
				string sColorTag = ColorTag.Gray.ToString();
				long preroll = TimeSpan.FromSeconds(4).Ticks;
				long duration = TimeSpan.FromSeconds(4).Ticks;
				// Hajime and Matte (i = 0 and 1) share the first column and get zero preroll with
				// duration -1. Ippon, Wazaari and Yuko (i = 2 to 4) get an 8-second preroll and a
				// 10-second duration; Yuko at i = 4 starts the third column at Left 4, Top 2.
				if (i == 0)
				{
					sKeyword = EasyNoteBaseStrings.TaggingPanelModel_EasyTag_Tuto_Judo_Hajime;
					sColorTag = ColorTag.Orange.ToString();
					preroll = TimeSpan.FromSeconds(0).Ticks;
					duration = -1;
				}
				else if (i == 1)
				{
                    sKeyword = EasyNoteBaseStrings.TaggingPanelModel_EasyTag_Tuto_Judo_Matte;
                    sColorTag = ColorTag.Blue.ToString();
                    preroll = TimeSpan.FromSeconds(0).Ticks;
					duration = -1;
                }
				
				else if (i == 2)
				{
					sKeyword = EasyNoteBaseStrings.TaggingPanelModel_EasyTag_Tuto_Judo_Ippon;
                    sColorTag = ColorTag.Green.ToString();
                    preroll = TimeSpan.FromSeconds(8).Ticks;
					duration = TimeSpan.FromSeconds(10).Ticks;
                    }
				else if (i == 3)
				{
					sKeyword = EasyNoteBaseStrings.TaggingPanelModel_EasyTag_Tuto_Judo_Wazaari;
                    sColorTag = ColorTag.Green.ToString();
                    preroll = TimeSpan.FromSeconds(8).Ticks;
					duration = TimeSpan.FromSeconds(10).Ticks;
                    }
				else if (i == 4)
				{
					sKeyword = EasyNoteBaseStrings.TaggingPanelModel_EasyTag_Tuto_Judo_Yuko;
					sColorTag = ColorTag.Green.ToString();
					preroll = TimeSpan.FromSeconds(8).Ticks;
					duration = TimeSpan.FromSeconds(10).Ticks;
				}

				le.AddKeywordValue(sKeyword);
				TaggingButton b = bt_actions.CreateButton(le);				
				b.Label = string.Empty;
				b.Left = i / nRow * (2);
				int row = (nRow - 1) - (i % nRow);
				b.Top = row * (2);
				b.Width = 2;
				b.Height = 2;
				b.ColorTag = sColorTag;
				b.PrerollInTicks = preroll;
                b.DurationInTicks = duration;
				panel.AddTool(0, b);
			}

			panel.Locked = true;

		
			return panel;
		}

		/// <summary>
		/// Starts like the tutorial: a 10 by 4 panel, the shared schemas, the three templates with
		/// the same colors and behaviors, and empty player and team lexicons. It adds no buttons
		/// and no fields, then runs the V1-to-V2 conversion.
		/// </summary>
		public static ITaggingPanel CreateBlankPanel()
		{
			// Create panel
			TaggingPanel panel = new TaggingPanel
			{
                PanelWidth = 10,
                PanelHeight = 4
            };

			// Set Scene Default name
			panel.GameSheet.SceneDefaultName = EasyNoteBaseStrings.TaggingPanelModel_DefaultPeriodName;

			// Add Schema
			AddTeamManagerSchemas(panel);


			// Add button templates
			ButtonTemplate bt_actions = new ButtonTemplate(SchemaRef.KeywordSchema)
			{
				Category     = EasyNoteBaseStrings.TaggingPanelModel_ActionCategory,
                ColorTag     = ColorTag.Blue.ToString(),
                Behavior     = ButtonTemplateBehavior.MultipleButtonSelection
			};
			panel.AddButtonTemplate(bt_actions);

			ButtonTemplate bt_outcomes = new ButtonTemplate(SchemaRef.KeywordSchema)
			{
				Category     = EasyNoteBaseStrings.TaggingPanelModel_OutcomeCategory,
                ColorTag     = ColorTag.Green.ToString(),
                Behavior     = ButtonTemplateBehavior.OneButtonSelection
			};
			panel.AddButtonTemplate(bt_outcomes);
		
			ButtonTemplate bt_players = new ButtonTemplate(SchemaRef.PlayerSchema)
			{
				Category     = EasyNoteBaseStrings.TaggingPanelModel_PlayerCategory,
                ColorTag     = ColorTag.Red.ToString(),
                Behavior     = ButtonTemplateBehavior.OneButtonSelection
			};
			panel.AddButtonTemplate(bt_players);

			// Add Lexicon
			Lexicon lp = new Lexicon(SchemaRef.PlayerSchema, false);
			panel.AddLexicon(lp);

			Lexicon lt = new Lexicon(SchemaRef.TeamSchema, false);
			panel.AddLexicon(lt);

            panel.ConvertFromV1ToV2();
			return panel;
		}

		/// <summary>
		/// Builds a one-on-one panel with its own scene name, on a 20 by 8 unit layout. An 8 by 8
		/// Point button sits at x = 0, then three 4-unit columns at x = 8, 12 and 16 hold players,
		/// winners and errors, each with the B entry on top and the A entry below.
		/// </summary>
		public static ITaggingPanel CreateDuelAnalysisPanel()
		{
			// Create panel
			TaggingPanel panel = new TaggingPanel
			{
				 PanelWidth = 10,
                 PanelHeight = 4    
            };

			// Set Scene Default name
			panel.GameSheet.SceneDefaultName = EasyNoteBaseStrings.TaggingPanelModel_OneOnOne_Period_Name;

			// Add Schema
			AddTeamManagerSchemas(panel);

			// Add button templates
			ButtonTemplate bt_actions = new ButtonTemplate(SchemaRef.KeywordSchema)
			{
				Category     = EasyNoteBaseStrings.TaggingPanelModel_ActionCategory,				
				ColorTag	 = ColorTag.Gray.ToString(),
                Behavior     = ButtonTemplateBehavior.MultipleButtonSelection
			};
			// Here actions default to gray and outcomes to orange, unlike the blue and green used
			// by the tutorial, blank and team panels.
			panel.AddButtonTemplate(bt_actions);

			ButtonTemplate bt_outcomes = new ButtonTemplate(SchemaRef.KeywordSchema)
			{
				Category     = EasyNoteBaseStrings.TaggingPanelModel_OutcomeCategory,
				ColorTag     = ColorTag.Orange.ToString(),
                Behavior     = ButtonTemplateBehavior.OneButtonSelection
			};
			panel.AddButtonTemplate(bt_outcomes);

			ButtonTemplate bt_players = new ButtonTemplate(SchemaRef.PlayerSchema)
			{
				Category     = EasyNoteBaseStrings.TaggingPanelModel_PlayerCategory,
				ColorTag     = ColorTag.Red.ToString(),
                Behavior     = ButtonTemplateBehavior.OneButtonSelection
			};
			panel.AddButtonTemplate(bt_players);

			// Lexicon
			LexiconEntry le_Point = new LexiconEntry();
			le_Point.AddKeywordValue(EasyNoteBaseStrings.TaggingPanelModel_OneOnOne_ActionKeyword_Point);

			LexiconEntry le_PlayerA = new LexiconEntry();
			le_PlayerA.AddKeywordValue(EasyNoteBaseStrings.TaggingPanelModel_OneOnOne_PlayerKeyword_PlayerA);

			LexiconEntry le_PlayerB = new LexiconEntry();
			le_PlayerB.AddKeywordValue(EasyNoteBaseStrings.TaggingPanelModel_OneOnOne_PlayerKeyword_PlayerB);

			LexiconEntry le_WinnerA = new LexiconEntry();
			le_WinnerA.AddKeywordValue(EasyNoteBaseStrings.TaggingPanelModel_OneOnOne_OutcomeKeyword_WinnerA);

			LexiconEntry le_WinnerB = new LexiconEntry();
			le_WinnerB.AddKeywordValue(EasyNoteBaseStrings.TaggingPanelModel_OneOnOne_OutcomeKeyword_WinnerB);

			LexiconEntry le_ErrorA = new LexiconEntry();
			le_ErrorA.AddKeywordValue(EasyNoteBaseStrings.TaggingPanelModel_OneOnOne_OutcomeKeyword_ErrorA);

			LexiconEntry le_ErrorB = new LexiconEntry();
			le_ErrorB.AddKeywordValue(EasyNoteBaseStrings.TaggingPanelModel_OneOnOne_OutcomeKeyword_ErrorB);



			int x = 0;

			// Buttons
			TaggingButton b = bt_actions.CreateButton(le_Point);
			b.Left = x;
			b.Top = 0;
			b.Width = 8;
			b.Height = 8;
            // Point pairs a 2-second preroll with duration -1, while the tutorial's phase button
            // pairs zero preroll with -1.
            b.PrerollInTicks = TimeSpan.FromSeconds(2).Ticks;
			b.DurationInTicks = -1;
			panel.AddTool(0, b);

			x += 8;

			b = bt_players.CreateButton(le_PlayerB);			
			b.Left = x;
			b.Top = 0;
			b.Width = 4;
			b.Height = 4;
			panel.AddTool(0, b);

			b = bt_players.CreateButton(le_PlayerA);
			b.Left = x;
			b.Top = 4;
			b.Width = 4;
			b.Height = 4;
			panel.AddTool(0, b);

			x += 4;

			// Only the B winner and B error buttons are set to green; the A buttons below get no
			// ColorTag here.
			b = bt_outcomes.CreateButton(le_WinnerB);
			b.Left = x;
			b.Top = 0;
			b.Width = 4;
			b.Height = 4;
			b.ColorTag = ColorTag.Green.ToString();
            panel.AddTool(0, b);

			b = bt_outcomes.CreateButton(le_WinnerA);
			b.Left = x;
			b.Top = 4;
			b.Width = 4;
			b.Height = 4;
			panel.AddTool(0, b);

			x += 4;

			b = bt_outcomes.CreateButton(le_ErrorB);
			b.Left = x;
			b.Top = 0;
			b.Width = 4;
			b.Height = 4;
			b.ColorTag = ColorTag.Green.ToString();
            panel.AddTool(0, b);

			b = bt_outcomes.CreateButton(le_ErrorA);
			b.Left = x;
			b.Top = 4;
			b.Width = 4;
			b.Height = 4;
			panel.AddTool(0, b);


			// Add Lexicon
			Lexicon lp = new Lexicon(SchemaRef.PlayerSchema, false);
			panel.AddLexicon(lp);

			Lexicon lt = new Lexicon(SchemaRef.TeamSchema, false);
			panel.AddLexicon(lt);

			// Add Fields   
			Field field2 = new Field
			{
				Category  = EasyNoteBaseStrings.TaggingPanelModel_OneOnOne_Player_Name,
				Label = EasyNoteBaseStrings.TaggingPanelModel_OneOnOne_PlayerA_Label,
				SchemaRef = SchemaRef.PlayerSchema				
			};
			// Two player fields, labeled A and B and sharing one category, are bound to the player
			// schema; the tournament field follows on the keyword schema, added in A, B,
			// tournament order.
			panel.GameSheet.AddField(field2);

			Field field3 = new Field
			{
				Category  = EasyNoteBaseStrings.TaggingPanelModel_OneOnOne_Player_Name,
				Label = EasyNoteBaseStrings.TaggingPanelModel_OneOnOne_PlayerB_Label,
				SchemaRef = SchemaRef.PlayerSchema				
			};
			panel.GameSheet.AddField(field3);


			Field field1 = new Field
			{
				Category  = EasyNoteBaseStrings.TaggingPanelModel_OneOnOne_Tournament_Name,
				SchemaRef = SchemaRef.KeywordSchema
			};
			panel.GameSheet.AddField(field1);

            panel.ConvertFromV1ToV2();
			return panel;
		}

		/// <summary>
		/// Builds a team-sport panel on the same 20 by 8 unit layout: an action block at x 0 to 3,
		/// outcomes at 4, then 3-unit player columns for attackers at 8, midfielders at 11,
		/// defenders at 14 and the goalkeeper at 17, whose width ends exactly at unit 20.
		/// </summary>
		public static ITaggingPanel CreateTeamAnalysisPanel()
		{
			// Create panel
			TaggingPanel panel = new TaggingPanel
			{
				PanelWidth = 10,
                PanelHeight = 4				
			};

			// Set Scene Default name
			panel.GameSheet.SceneDefaultName = EasyNoteBaseStrings.TaggingPanelModel_TeamSport_Period_Name;

			// Add Schema
			AddTeamManagerSchemas(panel);

			// Add button templates
			ButtonTemplate bt_actions = new ButtonTemplate(SchemaRef.KeywordSchema)
			{
				Category     = EasyNoteBaseStrings.TaggingPanelModel_ActionCategory,				
                ColorTag     = ColorTag.Blue.ToString(),
                Behavior     = ButtonTemplateBehavior.MultipleButtonSelection
			};
			panel.AddButtonTemplate(bt_actions);

			ButtonTemplate bt_outcomes = new ButtonTemplate(SchemaRef.KeywordSchema)
			{
				Category     = EasyNoteBaseStrings.TaggingPanelModel_OutcomeCategory,				
				ColorTag	= ColorTag.Green.ToString(),
                Behavior     = ButtonTemplateBehavior.OneButtonSelection
			};
			panel.AddButtonTemplate(bt_outcomes);

			ButtonTemplate bt_players = new ButtonTemplate(SchemaRef.PlayerSchema)
			{
				Category     = EasyNoteBaseStrings.TaggingPanelModel_PlayerCategory,				
                ColorTag     = ColorTag.Red.ToString(),
                Behavior     = ButtonTemplateBehavior.OneButtonSelection
			};
			panel.AddButtonTemplate(bt_players);


			// Lexicon
			LexiconEntry le_Shot		= new LexiconEntry();	le_Shot.AddKeywordValue(EasyNoteBaseStrings.TaggingPanelModel_TeamSport_ActionKeyword_Shot);
			LexiconEntry le_Pass		= new LexiconEntry();	le_Pass.AddKeywordValue(EasyNoteBaseStrings.TaggingPanelModel_TeamSport_ActionKeyword_Pass);
			LexiconEntry le_FreeKick	= new LexiconEntry();	le_FreeKick.AddKeywordValue(EasyNoteBaseStrings.TaggingPanelModel_TeamSport_ActionKeyword_FreeKick);
			
			LexiconEntry le_Good		= new LexiconEntry();	le_Good.AddKeywordValue(EasyNoteBaseStrings.TaggingPanelModel_TeamSport_OutcomeKeyword_Good);
			LexiconEntry le_Bad			= new LexiconEntry();	le_Bad.AddKeywordValue(EasyNoteBaseStrings.TaggingPanelModel_TeamSport_OutcomeKeyword_Bad);

			LexiconEntry le_Att1		= new LexiconEntry();	le_Att1.AddKeywordValue(EasyNoteBaseStrings.TaggingPanelModel_TeamSport_PlayerKeyword_Att1);
			LexiconEntry le_Att2		= new LexiconEntry();	le_Att2.AddKeywordValue(EasyNoteBaseStrings.TaggingPanelModel_TeamSport_PlayerKeyword_Att2);
			LexiconEntry le_Mid1		= new LexiconEntry();	le_Mid1.AddKeywordValue(EasyNoteBaseStrings.TaggingPanelModel_TeamSport_PlayerKeyword_Mid1);
			LexiconEntry le_Mid2		= new LexiconEntry();	le_Mid2.AddKeywordValue(EasyNoteBaseStrings.TaggingPanelModel_TeamSport_PlayerKeyword_Mid2);
			LexiconEntry le_Mid3		= new LexiconEntry();	le_Mid3.AddKeywordValue(EasyNoteBaseStrings.TaggingPanelModel_TeamSport_PlayerKeyword_Mid3);
			LexiconEntry le_Mid4		= new LexiconEntry();	le_Mid4.AddKeywordValue(EasyNoteBaseStrings.TaggingPanelModel_TeamSport_PlayerKeyword_Mid4);
			LexiconEntry le_Def1		= new LexiconEntry();	le_Def1.AddKeywordValue(EasyNoteBaseStrings.TaggingPanelModel_TeamSport_PlayerKeyword_Def1);
			LexiconEntry le_Def2		= new LexiconEntry();	le_Def2.AddKeywordValue(EasyNoteBaseStrings.TaggingPanelModel_TeamSport_PlayerKeyword_Def2);
			LexiconEntry le_Def3		= new LexiconEntry();	le_Def3.AddKeywordValue(EasyNoteBaseStrings.TaggingPanelModel_TeamSport_PlayerKeyword_Def3);
			LexiconEntry le_Def4		= new LexiconEntry();	le_Def4.AddKeywordValue(EasyNoteBaseStrings.TaggingPanelModel_TeamSport_PlayerKeyword_Def4);
			LexiconEntry le_Goalkeeper	= new LexiconEntry();	le_Goalkeeper.AddKeywordValue(EasyNoteBaseStrings.TaggingPanelModel_TeamSport_PlayerKeyword_GoalKeeper);

			int x = 0;
			TaggingButton b;
			
			// The action block is 4 units wide. Pass and FreeKick share the top half as 2-unit
			// buttons at x and x + 2, and Shot spans all 4 units below in violet.
			b = bt_actions.CreateButton(le_Pass);
			b.Left = x;		
			b.Top = 0;
			b.Width = 2;
			b.Height = 4;
			panel.AddTool(0, b);

			b = bt_actions.CreateButton(le_FreeKick);
			b.Left = x + 2;		
			b.Top = 0;
			b.Width = 2;
			b.Height = 4;
			panel.AddTool(0, b);

			b = bt_actions.CreateButton(le_Shot);
			b.Left = x;
			b.Top = 4;
			b.Width = 4;
			b.Height = 4;
			b.ColorTag = ColorTag.Violet.ToString();
			panel.AddTool(0, b);


			x += 4;

			b = bt_outcomes.CreateButton(le_Bad);			
			b.Left = x;
			b.Top = 0;
			b.Width = 4;
			b.Height = 4;
			panel.AddTool(0, b);

			b = bt_outcomes.CreateButton(le_Good);			
			b.Left = x;
			b.Top = 4;
			b.Width = 4;
			b.Height = 4;
			b.ColorTag = ColorTag.Orange.ToString();
			panel.AddTool(0, b);

			x += 4;

			b = bt_players.CreateButton(le_Att2);
			b.Left = x;
			b.Top = 0;
			b.Width = 3;
			b.Height = 4;
			panel.AddTool(0, b);

			b = bt_players.CreateButton(le_Att1);
			b.Left = x;
			b.Top = 4;
			b.Width = 3;
			b.Height = 4;
			panel.AddTool(0, b);

			x += 3;

			// The midfield and defense columns each stack four 2-unit buttons numbered bottom to
			// top: Mid1 at Top 6 up to Mid4 at Top 0, and the defenders follow the same order.
			b = bt_players.CreateButton(le_Mid1);
			b.Left = x;
			b.Top = 6;
			b.Width = 3;
			b.Height = 2;
			panel.AddTool(0, b);

			b = bt_players.CreateButton(le_Mid2);
			b.Left = x;
			b.Top = 4;
			b.Width = 3;
			b.Height = 2;
			panel.AddTool(0, b);

			b = bt_players.CreateButton(le_Mid3);
			b.Left = x;
			b.Top = 2;
			b.Width = 3;
			b.Height = 2;
			panel.AddTool(0, b);

			b = bt_players.CreateButton(le_Mid4);
			b.Left = x;
			b.Top = 0;
			b.Width = 3;
			b.Height = 2;
			panel.AddTool(0, b);

			x += 3;

			b = bt_players.CreateButton(le_Def1);
			b.Left = x;
			b.Top = 6;
			b.Width = 3;
			b.Height = 2;
			panel.AddTool(0, b);

			b = bt_players.CreateButton(le_Def2);
			b.Left = x; 
			b.Top = 4;
			b.Width = 3;
			b.Height = 2;
			panel.AddTool(0, b);

			b = bt_players.CreateButton(le_Def3);
			b.Left = x; 
			b.Top = 2;
			b.Width = 3;
			b.Height = 2;
			panel.AddTool(0, b);

			b = bt_players.CreateButton(le_Def4);
			b.Left = x;
			b.Top = 0;
			b.Width = 3;
			b.Height = 2;
			panel.AddTool(0, b);

			x += 3;

			// The goalkeeper is 4 units tall at Top 2, centered in the 8-unit column with 2 units
			// free above and below.
			b = bt_players.CreateButton(le_Goalkeeper);
			b.Left = x;
			b.Top = 2;
			b.Width = 3;
			b.Height = 4;
			panel.AddTool(0, b);



			// Add Lexicon
			Lexicon lp = new Lexicon(SchemaRef.PlayerSchema, false);
			panel.AddLexicon(lp);

			Lexicon lt = new Lexicon(SchemaRef.TeamSchema, false);
			panel.AddLexicon(lt);

			// Add Fields   
			panel.GameSheet.AddField(new Field
			{
				Category  = EasyNoteBaseStrings.TaggingPanelModel_TeamSport_TeamA_Label,
				Label = null,
				SchemaRef = SchemaRef.TeamSchema				
			});

			// Both team fields use the team schema and carry a null Label, unlike the duel's
			// labeled player fields; the season field then uses the keyword schema.
			panel.GameSheet.AddField(new Field
			{
				Category  = EasyNoteBaseStrings.TaggingPanelModel_TeamSport_TeamB_Label,
				Label = null,
				SchemaRef = SchemaRef.TeamSchema				
			});

			panel.GameSheet.AddField(new Field
			{
				Category  = EasyNoteBaseStrings.TaggingPanelModel_TeamSport_Season_Name,
				SchemaRef = SchemaRef.KeywordSchema
			});



            panel.ConvertFromV1ToV2();
			return panel;
		}

		/// <summary>
		/// Round-trips a panel through XML. It writes the panel with XMLSerializer into a string,
		/// reads that string back into a fresh TaggingPanel with XMLDeserializer, and writes the
		/// copy again. The two strings, str and str2, stay local; equal text shows that reading
		/// restored everything writing produced.
		/// </summary>
		private static void DebugPanel(TaggingPanel panel)
		{
			var sb = new System.Text.StringBuilder();
			var ws = new System.Xml.XmlWriterSettings();

			using (XmlWriter xmlWriter = XmlWriter.Create(sb, ws))
			{
				var serializer = new XMLSerializer(xmlWriter);
				serializer.Write(panel);
			}
			// The first writer has already been disposed by its using block, which flushes
			// buffered output into sb; reading sb inside that block could give incomplete XML.
			string str = sb.ToString();

			using (var reader = new System.IO.StringReader(sb.ToString()))
			{
				using (var xmlReader = System.Xml.XmlReader.Create(reader))
				{
					var deserializer = new XMLDeserializer(xmlReader);
					var roundTripPanel = new TaggingPanel();
					deserializer.Read(roundTripPanel);

					var sb2 = new System.Text.StringBuilder();

					// The second writer reuses the same default XmlWriterSettings, so both strings
					// are formatted alike and can be compared as text.
					using (XmlWriter xmlWriter2 = XmlWriter.Create(sb2, ws))
					{
						var roundTripSerializer = new XMLSerializer(xmlWriter2);
						roundTripSerializer.Write(roundTripPanel);
					}

					string str2 = sb2.ToString();
				}
			}
		}

		// methods related to presenter item document named template
  
        public static IPresenterItemTaggingTemplate CreateTemporaryTaggingTemplate(IPresenterContext presenterContext, IDefaultTemplateThumbnailCopy templateThumbnailCopy, ITaggingPanel panel, string panelName, ModelTemplates modelTemplate)
		{
			// Create the document
			var factory = (presenterContext.GlobalCacheManager.PresenterItemFactory as IPresenterItemTaggingTemplateFactory);
			// Wraps a panel in a new temporary template item without adding it to the cache or DB;
			// callers that want it stored call AddTaggingTemplateToDB. The context's item factory
			// must implement IPresenterItemTaggingTemplateFactory; otherwise the as-cast gives
			// null and this call throws a NullReferenceException.
			IPresenterItemTaggingTemplate documentNamedTemplate = factory.CreateTempTaggingTemplate(true);

			// Fill the document 
			documentNamedTemplate.Name = panelName;
			// The panel object passed in is assigned as it is. templateThumbnailCopy is used only
			// when modelTemplate is not None, so passing None with a null copier works, as
			// CreateTaggingTemplatePresenterItemFromModel does. The language stored is the
			// two-letter ISO code of the UI culture, e.g. "en" for an English culture.
			documentNamedTemplate.TaggingPanel = panel;

			// Associate the default model thumnail
			if (modelTemplate != ModelTemplates.None)
				documentNamedTemplate.Thumbnail = templateThumbnailCopy.CopyThumbnail(modelTemplate, 
                    documentNamedTemplate.MediaRootDir);

  

			// Associate the current UI language
			documentNamedTemplate.Language = presenterContext.UICulture.TwoLetterISOLanguageName;

            
            // Temporary template must not be added in the DB
			return documentNamedTemplate;
		}


		/// <summary>
		/// Makes a stored template from an existing one. It passes model.TaggingPanel.Clone() and
		/// ModelTemplates.None to CreateTemporaryTaggingTemplate, copies the model's thumbnail file
		/// under a new name, then adds the result to the cache and DB.
		/// </summary>
		public static IPresenterItemTaggingTemplate CreateTaggingTemplatePresenterItemFromModel(IPresenterContext presenterContext,
            IPresenterItemTaggingTemplate model, string panelName)
		{
			// Create the document
			var documentNamedTemplate = CreateTemporaryTaggingTemplate(presenterContext, null,
                model.TaggingPanel.Clone(), panelName, ModelTemplates.None);

			// Copy the thumbnail
			string thumbnailBaseName = Renmevik.Common.DataFormatter.CreateUniversalSortableNameFromDateTime(documentNamedTemplate.CreatedDate);
			// The copy is named after the new item's CreatedDate in universal sortable form, plus
			// the model thumbnail's extension, inside the new item's MediaRootDir. If
			// model.Thumbnail is null, Path.GetExtension returns null and the name has no
			// extension, but the check below then skips the copy.
			string ext = Path.GetExtension(model.Thumbnail);
			string location = Path.Combine(documentNamedTemplate.MediaRootDir, thumbnailBaseName + ext);

            // The copy is tried only when the model names an existing file, and File.Copy
            // overwrites any file already at location. Thumbnail is set only after a successful
            // copy, so an exception leaves the new template without a thumbnail and does not stop
            // creation.
            if (!string.IsNullOrEmpty(model.Thumbnail) && File.Exists(model.Thumbnail))
			{
				try 
				{
					File.Copy(model.Thumbnail, location, true);
					documentNamedTemplate.Thumbnail = location;
				}
				catch (Exception)
				{
					// User file missing, no big deal if thumbnail missing too
				}
			}

			// Storing comes last so that the all-properties DB update includes the thumbnail set
			// above.
			AddTaggingTemplateToDB(presenterContext, documentNamedTemplate);

			return documentNamedTemplate;
		}

		/// <summary>
		/// Adds the template to the global presenter cache with the false flag, then writes every
		/// property of the item through UpdateDB with DocumentNamedTemplateAllProperties.
		/// </summary>
		public static void AddTaggingTemplateToDB(IPresenterContext presenterContext,
			IPresenterItemTaggingTemplate taggingTemplate)
		{
			// Add to global cache
			presenterContext.GlobalCacheManager.PresenterDataGlobalCache.AddPresenterItem(
                taggingTemplate, false);

			// Update the DB with all properties
			taggingTemplate.UpdateDB(PresenterItemPropertyEnum.DocumentNamedTemplateAllProperties);
		}
	}
}
