/*
 * Converts between Unity's SystemLanguage and the project's language codes in both directions. It
 * logs a warning and returns a fallback for any value without a counterpart.
 */
using UnityEngine;
using OwnionLang.Type.Enum;

namespace OwnionLang.Type
{
	public class LanguageParticlesUnityWrapper
	{
		/// <summary>
		/// Only the ten listed languages map to a code. Any other value, including Chinese and
		/// ChineseTraditional, falls through to the warning and becomes EN_US.
		/// </summary>
		public static Language.LangParticles GetLangParticle(SystemLanguage lang) {
			switch(lang) {
				case SystemLanguage.French: return Language.LangParticles.FR_FR;
				case SystemLanguage.English: return Language.LangParticles.EN_US;
				case SystemLanguage.German: return Language.LangParticles.DE_DE;
				case SystemLanguage.Italian: return Language.LangParticles.IT_IT;
				case SystemLanguage.Japanese: return Language.LangParticles.JA_JP;
				case SystemLanguage.Korean: return Language.LangParticles.KO_KR;
				case SystemLanguage.Portuguese: return Language.LangParticles.PT_BR;
				case SystemLanguage.Russian: return Language.LangParticles.RU_RU;
				case SystemLanguage.Spanish: return Language.LangParticles.ES_ES;
				case SystemLanguage.ChineseSimplified: return Language.LangParticles.ZH_CN;
			}
			Debug.LogWarning("No LangParticles match this SystemLanguage ("+lang+")");
			return Language.LangParticles.EN_US;
		}

		/// <summary>
		/// Same name, overloaded on parameter type. REF has no case here, so it logs a warning and
		/// returns SystemLanguage.Unknown.
		/// </summary>
		public static SystemLanguage GetLangParticle(Language.LangParticles lang) {
			switch(lang) {
				case Language.LangParticles.FR_FR: return SystemLanguage.French;
				case Language.LangParticles.EN_US: return SystemLanguage.English;
				case Language.LangParticles.DE_DE: return SystemLanguage.German;
				case Language.LangParticles.IT_IT: return SystemLanguage.Italian;
				case Language.LangParticles.PT_BR: return SystemLanguage.Portuguese;
				case Language.LangParticles.ES_ES: return SystemLanguage.Spanish;
				case Language.LangParticles.JA_JP: return SystemLanguage.Japanese;
				case Language.LangParticles.KO_KR: return SystemLanguage.Korean;
				case Language.LangParticles.ZH_CN: return SystemLanguage.ChineseSimplified;
				case Language.LangParticles.RU_RU: return SystemLanguage.Russian;
			}
			Debug.LogWarning("No SystemLanguage match this LangParticles ("+lang+")");
			return SystemLanguage.Unknown;
		}
	}
}
