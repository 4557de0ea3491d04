/// <summary>
/// Splits a model id by hundreds, so 305 gives kind 3 and level 5, and buckets stat values into
/// steps by truncating and dividing by 100 or 40.
/// </summary>
public class IDTool
{
		public IDTool ()
		{
		}

		public static int GetLevel(int modelId)
		{
				return modelId % 100;
		}

		public static int GetModelKind(int modelId)
		{
				return modelId / 100;
		}

		public static int GetHPStep(float hp)
		{
				return (int)hp / 100;
		}

		public static int GetAttackStep(float attack)
		{
				return (int)attack / 100;
		}

		public static int GetProtectStep(float protect)
		{
				return (int)protect / 40;
		}
}
