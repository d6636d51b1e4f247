/*
 * Checks that a directory picker lists the subfolders of its start path in its inner tree view,
 * and that selecting a node raises SelectionChanged with the full path of that folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AlneTia.Controls;
using Xunit;

namespace AlneTia.Tests
{
	[Collection("WinForms")]
	public class DirectoryPickerTests
	{
		[Fact]
		public void PickerListsTheSubfoldersOfItsStartPathAndReportsTheSelectedOne()
		{
			// A GUID folder gives the picker a start path that holds exactly the two subfolders
			// created below.
			string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			Directory.CreateDirectory(Path.Combine(root, "Audi"));
			Directory.CreateDirectory(Path.Combine(root, "BMW"));
			try
			{
				var picker = new AODirectoryPicker { StartPath = root };
				var form = UiHelper.Host(picker);
				string changed = null;
				picker.SelectionChanged += (s, e) => changed = picker.SelectedPath;

				// The tree view is expected to be the picker's first child control.
				var tree = (TreeView)picker.Controls[0];
				// The names are sorted first because folder listing order is not fixed.
				Assert.Equal(new[] { "Audi", "BMW" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t));
				// Mono selects the first node when the tree gets the focus, so the other one is picked.
				TreeNode other = tree.Nodes.Cast<TreeNode>().First(n => n != tree.SelectedNode);
				tree.SelectedNode = other;
				form.Close();

				Assert.Equal(Path.Combine(root, other.Text), changed);
			}
			finally { Directory.Delete(root, true); }
		}
	}
}
