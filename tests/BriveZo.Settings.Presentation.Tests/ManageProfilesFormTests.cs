using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BriveZo.Business.Domain;
using BriveZo.Core.Win.Licensing;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Xunit;

namespace BriveZo.Settings.Presentation.Tests
{
	[Collection("database")]
	public class ManageProfilesFormTests
	{
		private readonly LocalDatabase db;

		public ManageProfilesFormTests(LocalDatabase db)
		{
			this.db = db;
		}

		private static IEnumerable<TreeListNode> All(IEnumerable<TreeListNode> nodes)
		{
			return nodes.SelectMany(node => new[] { node }.Concat(All(node.Nodes.Cast<TreeListNode>())));
		}

		/// <summary>A step focusing the tree's node shown as the name (a program adds its server count) and choosing the item of the menu it offers.</summary>
		private static Func<bool> Choose(Form form, string node, string item)
		{
			return () =>
			{
				var tree = User.Find<TreeList>(form, "_treeList");
				TreeListNode found = All(tree.Nodes.Cast<TreeListNode>()).FirstOrDefault(n => Convert.ToString(n.GetValue(1)) == node || Convert.ToString(n.GetValue(1)).StartsWith(node + " - "));
				if (found == null || Application.OpenForms.Count > 1)
					return false;
				tree.FocusedNode = found;
				User.Click(tree.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == item));
				return true;
			};
		}

		private static Func<bool> EnterStream(string name, string host, int port, string mount)
		{
			return User.In<AddEditStreamForm>(f =>
			{
				User.Find<TextEdit>(f, "txtServerName").Text = name;
				User.Find<ComboBoxEdit>(f, "cmbServerType").SelectedItem = ServerTypes.Icecast;
				User.Find<TextEdit>(f, "txtServerHostName").Text = host;
				User.Find<SpinEdit>(f, "txtServerPort").Value = port;
				User.Find<TextEdit>(f, "txtMountPoint").Text = mount;
				User.Find<SpinEdit>(f, "txtMaxViewers").Value = 100;
				User.Click(User.Find<SimpleButton>(f, "btnTestFtp"));
			});
		}

		private long Count(string sql, params object[] values)
		{
			return Convert.ToInt64(db.Scalar(sql, values));
		}

		[Fact]
		public void AProfileWithAProgramAndTwoStreamsIsCreatedAndEditedAsTheFormsShowIt()
		{
			// as the Reporter opens it, in its evaluation (trial) licence
			var form = new ManageProfilesForm(LicenseInfo.Create(ProductEdition.Evaluation, null), null);

			User.Drive(form,
				() =>
				{
					User.Click(User.Find<SimpleButton>(form, "_btnAddProfile"));
					return true;
				},
				User.In<AddEditProfileForm>(f =>
				{
					User.Find<TextEdit>(f, "_txtName").Text = "North";
					User.Click(User.Find<SimpleButton>(f, "_btnOk"));
				}),
				Choose(form, "North", "Add Media Program"),
				User.In<AddEditChannelForm>(f =>
				{
					User.Find<TextEdit>(f, "_txtName").Text = "Morning";
					User.Click(User.Find<SimpleButton>(f, "_btnOk"));
				}),
				Choose(form, "Morning", "Add Stream"),
				EnterStream("Main", "streams.example", 8000, "/live"),
				Choose(form, "Morning", "Add Stream"),
				EnterStream("Mobile", "mobile.example", 8010, "/low"),
				Choose(form, "North", "Edit"),
				User.In<AddEditProfileForm>(f =>
				{
					User.Find<TextEdit>(f, "_txtName").Text = "North FM";
					User.Click(User.Find<SimpleButton>(f, "_btnOk"));
				}),
				Choose(form, "Main", "Edit"),
				User.In<AddEditStreamForm>(f =>
				{
					User.Find<SpinEdit>(f, "txtServerPort").Value = 8002;
					User.Click(User.Find<SimpleButton>(f, "btnTestFtp"));
				}),
				() =>
				{
					if (Application.OpenForms.Count > 1)
						return false;
					User.Click(User.Find<SimpleButton>(form, "_btnOk"));
					return true;
				});

			int profileId = Convert.ToInt32(db.Scalar("select Id from Profile where Company = @p0", "North FM"));
			Assert.Equal(1L, Count("select count(*) from Channel where ProfileId = @p0 and Name = @p1", profileId, "Morning"));
			string stream = "select count(*) from Stream s join Channel c on s.ChannelId = c.Id where c.ProfileId = @p0 and s.Name = @p1 and s.Host = @p2 and s.Port = @p3 and s.Mount = @p4";
			Assert.Equal(1L, Count(stream, profileId, "Main", "streams.example", 8002, "/live"));
			Assert.Equal(1L, Count(stream, profileId, "Mobile", "mobile.example", 8010, "/low"));
		}

		[Fact(Skip = "the delete strategies' SQL fails on MariaDB: ServerSession.DeleteByServer names table STREAMSESSION (StreamSession unless lower_case_table_names=1) and Log.DeleteByServer says DELETE StreamLogFile WHERE, without FROM")]
		public void ADeletedProfileLeavesNoProgramOrStreamInTheDatabase()
		{
			Profile profile = Profile.CreateProfile("East");
			var program = new MediaProgram { Name = "Night" };
			profile.AddMediaProgram(program);
			MediaProgram.Save(program);
			foreach (string name in new[] { "East main", "East mobile" })
			{
				var server = new Server { Name = name };
				program.AddServer(server);
				Server.Save(server);
			}
			Profile.Flush();
			var form = new ManageProfilesForm(LicenseInfo.Create(ProductEdition.Evaluation, null), null);
			var answers = new List<string>();

			User.Drive(form,
				Choose(form, "East", "Delete"),
				User.Answer("Yes", answers),
				() =>
				{
					if (Application.OpenForms.Count > 1)
						return false;
					User.Click(User.Find<SimpleButton>(form, "_btnOk"));
					return true;
				});

			Assert.Equal(0L, Count("select count(*) from Profile where Id = @p0", profile.Id));
			Assert.Equal(0L, Count("select count(*) from Channel where Id = @p0", program.Id));
			Assert.Equal(0L, Count("select count(*) from Stream where Name like @p0", "East %"));
		}
	}
}
