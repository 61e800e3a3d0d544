/*
 * Internal contracts for baking and for caching RevertInfo state, with separate editor and runtime
 * revert modes.
 */
namespace CinemaDirector.Helpers
{
	internal interface IBakeable
	{
		void Bake();
	}

	internal interface IRevertable
	{
		RevertMode EditorRevertMode { get; set; }

		RevertMode RuntimeRevertMode { get; set; }

		RevertInfo[] CacheState();
	}
}
