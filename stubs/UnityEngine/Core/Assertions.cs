// Stand-in for Unity's UnityEngine.Assertions namespace, which QuestUI names and calls nothing from.
namespace UnityEngine.Assertions
{
	public static class Assert
	{
	}
}
