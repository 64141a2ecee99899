/*
 * Drives LangModel through a full MVCContext built from LangContextExtension, with
 * JSON/OutputText/ as the file root and French as the default, just as a scene would. Each test
 * starts from a fresh context. The saved language lives in PlayerPrefs under
 * LangModel.PLAYER_PREF_LANGUAGE_STORAGE_KEY and changes when LangEvent.SWITCH_LANG is dispatched.
 * The expected texts come from the menu files that the Resources stub reads from the Resources
 * folder beside the test binary.
 */
using System.Collections.Generic;
using Ownion.Context;
using Ownion.Model;
using OwnionLang.Context;
using OwnionLang.Event;
using OwnionLang.Model;
using OwnionLang.Type;
using OwnionLang.Type.Enum;
using UnityEngine;
using Xunit;

namespace OwnionLang.Tests
{
	// PlayerPrefs and LangModel's file root are static: one class, so that the tests do not run at the same time
	public class LangTests
	{
		private const Language.LangParticles FR_FR = Language.LangParticles.FR_FR;
		private const Language.LangParticles EN_US = Language.LangParticles.EN_US;

		// A scene's context, with French as the default; clears what is saved unless told not to
		private static MVCContext StartScene(bool clearSave = true)
		{
			// The PlayerPrefs stub keeps values for the whole process, so a language saved by an
			// earlier test would leak into this one; passing false keeps the value, as a scene
			// reload would.
			if(clearSave) PlayerPrefs.DeleteAll();
			return new MVCContext(new LangContextExtension("JSON/OutputText/", FR_FR));
		}

		[Fact]
		public void StartInitialisesWithTheSavedLanguageOrTheDefault()
		{
			LangModel langModel = StartScene().GetModel<LangModel>();
			Assert.Equal(ModelState.INIT, langModel.state);
			Assert.Equal(FR_FR, langModel.GetLang().particles);

			// Once EN_US is saved as an int, the next context starts in EN_US instead of the FR_FR
			// default.
			PlayerPrefs.SetInt(LangModel.PLAYER_PREF_LANGUAGE_STORAGE_KEY, (int)EN_US);
			Assert.Equal(EN_US, StartScene(false).GetModel<LangModel>().GetLang().particles);
		}

		[Fact]
		public void SwitchSavesTheLanguageAndTheReloadedSceneReadsIt()
		{
			MVCContext context = StartScene();
			// The dispatcher runs the controller bound to SWITCH_LANG, and the asserts check that
			// it both saved the particle's int and updated the model.
			context.dispatcher.Dispatch(new LangEvent(LangEvent.SWITCH_LANG, new Language(EN_US)));
			Assert.Equal((int)EN_US, PlayerPrefs.GetInt(LangModel.PLAYER_PREF_LANGUAGE_STORAGE_KEY, -1));
			Assert.Equal(EN_US, context.GetModel<LangModel>().GetLang().particles);

			LangModel reloaded = StartScene(false).GetModel<LangModel>();
			// "Play" rather than the French "Jouer" shows that the reloaded context picks the menu
			// file that matches the saved language.
			Assert.Equal("Play", reloaded.GetText(reloaded.LoadFileFromName("menu"), "play"));
		}

		[Fact]
		public void LoadFileFromNameReadsTheLanguagesFile()
		{
			LangModel langModel = StartScene().GetModel<LangModel>();
			int id = langModel.LoadFileFromName("menu");
			Assert.Equal("Jouer", langModel.GetText(id, "play"));
			Assert.Equal(id, langModel.GetFileIdFromFilename("menu"));
			// The path is the root given to LangContextExtension, the file name and the language
			// suffix, with no extension, since Resources.Load matches any extension.
			Assert.Equal("JSON/OutputText/menu_fr_FR", langModel.GetFilePathFromName("menu"));
		}

		[Fact]
		public void FillDictionnaryReplacesKeysByTexts()
		{
			LangModel langModel = StartScene().GetModel<LangModel>();
			Dictionary<string, string> dico = new Dictionary<string, string>() { { "button", "quit" } };
			// Each value in the dictionary is taken as a key in the file and is replaced in place
			// by its text.
			langModel.FillDictionnary(langModel.LoadFileFromName("menu"), dico);
			Assert.Equal("Quitter", dico["button"]);
		}

		[Fact]
		public void FileLoadedAgainAfterCleanIsReadAgain()
		{
			LangModel langModel = StartScene().GetModel<LangModel>();
			langModel.LoadFileFromName("menu");
			langModel.Clean();
			// After Clean, loading the same name must read the file again; a stale id would not
			// give "Jouer".
			Assert.Equal("Jouer", langModel.GetText(langModel.LoadFileFromName("menu"), "play"));
		}

		[Fact]
		public void WrapperMapsSystemLanguagesAndParticles()
		{
			Assert.Equal(FR_FR, LanguageParticlesUnityWrapper.GetLangParticle(SystemLanguage.French));
			Assert.Equal(SystemLanguage.French, LanguageParticlesUnityWrapper.GetLangParticle(FR_FR));
		}

		[Fact]
		public void MissingKeysAndFilesAndUninitialisedModel()
		{
			LangModel langModel = StartScene().GetModel<LangModel>();
			int id = langModel.LoadFileFromName("menu");
			// An unknown key and a null key both give MISSING instead of throwing, while an absent
			// file gives -1.
			Assert.Equal(LangModel.MISSING, langModel.GetText(id, "unknown"));
			Assert.Equal(LangModel.MISSING, langModel.GetText(id, null));
			Assert.Equal(-1, langModel.LoadFileFromName("nothing"));
			// A LangModel created with new, outside any context, returns -1 even for a file that
			// exists.
			Assert.Equal(-1, new LangModel().LoadFile("JSON/OutputText/menu_fr_FR"));
		}

		[Fact]
		public void UnmatchedLanguagesFallBack()
		{
			// An unmatched system language falls back to EN_US, and REF maps back to Unknown.
			Assert.Equal(EN_US, LanguageParticlesUnityWrapper.GetLangParticle(SystemLanguage.Unknown));
			Assert.Equal(SystemLanguage.Unknown, LanguageParticlesUnityWrapper.GetLangParticle(Language.LangParticles.REF));
		}
	}
}
