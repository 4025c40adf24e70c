/*
 * Holds shared static tables for four languages, each with two rows that stay null until filled,
 * plus fixed gender indices: male 0, female 1.
 */
using UnityEngine;

public class _Name : MonoBehaviour
{
	public static Gender gender = new Gender();

	public static string[][]
	chinese_Simplified = new string[2][],
	chinese_Traditional = new string[2][],
	english = new string[2][],
	japanese = new string[2][];

    public class Gender
    {
		public readonly int male;
		public readonly int female = 1;
    }
}
