/*
 * Serializable pair of a text file name and a key.
 */
using System;
namespace OwnionLang.Type
{
	[Serializable]
	public class TranslationTuple
	{
		public string file = "";
		public string key = "";
	}
}
