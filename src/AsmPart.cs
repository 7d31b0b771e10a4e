/*
 * Base for package parts: each part names its storage file and adds its own steps to an update
 * sequence for a stage.
 */
namespace AsmUp
{
	public abstract class AsmPart
	{
		public abstract string FileName
		{
			get;
		}

		public abstract void CreateSelfSequence(UpdateSequence sequence, eScriptAction action, int order);

		public virtual void SelfCompileAction(string tempFolder) { }
	}
}
