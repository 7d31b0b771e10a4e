/*
 * Builds WinForms TreeNode views of an AsmPath tree and removes nodes from them. Each node's Tag
 * holds its AsmPath or AsmFile, so UI code can go from a node back to the model, and
 * RemoveFromTree finds nodes by that Tag.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace AsmUp {
	public sealed class AsmPathGUIStab {
		private static void CreateFileNode(TreeNode node, AsmFile a) {
			TreeNode fileNode = new TreeNode(a.FileName);
			fileNode.ForeColor = Color.DarkGoldenrod;
			fileNode.Tag = a;
            node.Nodes.Add(fileNode);
		}

		public static TreeNode CreateNode(AsmPath path) {
			TreeNode node = new TreeNode(path.Aliase);
			node.ToolTipText = path.Description;
			node.Tag = path;
			return node;
		}

		/// <summary>
		/// Adds child folders before files, so under every node the folders come first. Returns the
		/// node made for path, and also attaches it to node when node is given.
		/// </summary>
		private static TreeNode FillNode(AsmPath path, TreeNode node) {
			TreeNode curr = CreateNode(path);
			if (node != null) {
				node.Nodes.Add(curr);
			}
			foreach (AsmPath p in path.Child) {
				FillNode(p, curr);
			}
			foreach (AsmFile f in path.Files) {
				CreateFileNode(curr, f);
			}
			return curr;
		}

		/// <summary>
		/// Создание дерева из узла
		/// </summary>
		/// <param name="path">от какого узла создавать</param>
		/// <returns>возвращает вершину дерева</returns>
		public static TreeNode CreateNodeRecursive(AsmPath path) {
			return FillNode(path, null);
		}

		/// <summary>
		/// Matches by reference on Tag. It scans the current level first, then searches each child
		/// collection depth-first, and removes only the first match. Returns false if the object
		/// appears nowhere.
		/// </summary>
		public static bool RemoveFromTree(AsmPath asm, TreeNodeCollection nodes) {
			if (asm == null) {
				throw new ArgumentNullException("asm");
			}
			if (nodes == null) {
				throw new ArgumentNullException("nodes");
			}
			TreeNode findNode = null;
			foreach (TreeNode node in nodes) {
				if (node.Tag == asm) {
					findNode = node;
					break;
				}
			}
			if (findNode != null) {
				nodes.Remove(findNode);
				return true;
			}
			foreach (TreeNode node in nodes) {
                if (RemoveFromTree(asm, node.Nodes)) {
					return true;
				}
			}
			return false;
		}
	}
}
