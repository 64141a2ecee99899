/*
 * Wraps a language code and maps it to the suffix added to text file names, so one base name
 * resolves to one file per language.
 */
using System.Collections.Generic;

namespace OwnionLang.Type.Enum
{
	public class Language
	{
		public enum LangParticles
		{
			/// <summary>
			/// These numbers are saved in player preferences, so renumbering a member would map
			/// saved choices to another language.
			/// </summary>
			REF = 0, // référentiel
			FR_FR = 2, // Français 
			EN_US = 3, // Anglais globale
			DE_DE = 4, // Allemand
			IT_IT = 5, // Italien
			PT_BR = 6, // Portugais brasilien
			ES_ES = 7, // Espagnole
			JA_JP = 8, // Japonais
			KO_KR = 9, // Coréen
			ZH_CN = 10, // Chinois simplifié
			RU_RU = 11, // Russe
		};

		private static Dictionary<LangParticles, string> _langParticlesToFileSuffixe = new Dictionary<LangParticles, string>(){
			{ LangParticles.REF, "_ref" },

			{ LangParticles.FR_FR, "_fr_FR" },
			{ LangParticles.EN_US, "_en_US" },
			{ LangParticles.DE_DE, "_de_DE" },
			{ LangParticles.IT_IT, "_it_IT" },
			{ LangParticles.PT_BR, "_pt_BR" },
			{ LangParticles.ES_ES, "_es_ES" },
			{ LangParticles.JA_JP, "_ja_JP" },
			{ LangParticles.KO_KR, "_ko_KR" },
			{ LangParticles.ZH_CN, "_zh_CN" },
			{ LangParticles.RU_RU, "_ru_RU" },
		};

		/* Variables d'instance */
		private LangParticles _particles = LangParticles.EN_US;
		public LangParticles particles
		{
			get
			{
				return _particles;
			}
		}

		/* Constructeur */
		public Language(LangParticles particles)
		{
			_particles = particles;
		}

		public string GetFileSuffixe()
		{
			// Throws KeyNotFoundException for a value that is not in the table, such as a saved
			// int that matches no member.
			return _langParticlesToFileSuffixe[_particles];
		}
	}
}
