/*
 * Caches translated strings from JSON text resources, grouped per file under a numeric id.
 * InitializeModel must run first to set the language and path root. LoadFile or LoadTextAsset then
 * parse each resource path once and store every field as text. GetText and FillDictionnary read
 * the stored text back.
 */
using System.Collections.Generic;
using OwnionLang.Type.Enum;
using UnityEngine;
using Json.Parser;
using Ownion.Model;

namespace OwnionLang.Model
{
	public class LangModel : AbstractStateModel
	{
		public static readonly string MISSING = "missing text";
		public static readonly string PLAYER_PREF_LANGUAGE_STORAGE_KEY = "selectedLanguage";
		/// <summary>
		/// Both fields are static, so a root set by InitializeModel applies to every LangModel and
		/// ids keep counting across all instances.
		/// </summary>
		private static string OUTPUT_TEXT_PATH = "JSON/OutputText/";
		private static int _ids = 0;

		private Dictionary<string, int> _fileToId = new Dictionary<string, int>();
		private Dictionary<int, Dictionary<string, string>> _fileToKeyToText = new Dictionary<int, Dictionary<string, string>>();

		private Language _currentLang = null;

		public void InitializeModel(Language lang, string outputTextPath = null)
		{
			if(outputTextPath != null) OUTPUT_TEXT_PATH = outputTextPath;
			_currentLang = lang;
			
			state = ModelState.INIT;
		}

		public string GetFilePathFromName(string fileName)
		{
			// E.g. root "JSON/OutputText/", name "menu" and FR_FR give
			// "JSON/OutputText/menu_fr_FR".
			return OUTPUT_TEXT_PATH + fileName + _currentLang.GetFileSuffixe();
		}

		public virtual int LoadFileFromName(string fileName) // charge un fichier json dans le ressource et récupère tous les textes dedans
		{
			return LoadFile(GetFilePathFromName(fileName));
		}

		public int LoadFile(string file) // charge un fichier json dans le ressource et récupère tous les textes dedans
		{
			// Ouvre le fichier json à l'adresse renseigné entre les paranthèses
			TextAsset asset = Resources.Load<TextAsset>(file);

			// charge le asset
			int id = LoadTextAsset(asset, file);

			// clean le asset
			Resources.UnloadAsset(asset);

			return id;
		}

		public int LoadTextAsset(TextAsset asset, string filePath)
		{
			if(_currentLang == null) {
				Debug.LogWarning("The lang model is not initialized.");
				return -1;
			}
			// Each path is parsed only on its first load; later calls return the cached id.
			if(!_fileToId.ContainsKey(filePath)) 
			{	

				JSON json = new JSON();
				int id = _ids++;
				
				_fileToId[filePath] = id;
				_fileToKeyToText[id] = new Dictionary<string, string>();

				// The path is already registered with an empty table here, so a missing asset
				// returns -1 once and its id on later calls.
				if(asset == null) return -1;
				json.serialized = asset.text;
				foreach (string key in json.fields.Keys)
				{
					_fileToKeyToText[id][key] = json.ToString(key);
				}
			}
			return _fileToId[filePath];
		}

		public int GetFileIdFromFilename(string filename)
		{
			return GetFileId(GetFilePathFromName(filename));
		}

		public int GetFileId(string file)
		{	
			// Throws KeyNotFoundException for a path that was never loaded.
			return _fileToId[file];
		}

		public string GetText(int fileId, string key)
		{
			// A null key, an unknown file id or an unknown key all give MISSING instead of
			// throwing.
			if(key != null && _fileToKeyToText.ContainsKey(fileId) && _fileToKeyToText[fileId].ContainsKey(key))
				return _fileToKeyToText[fileId][key];
			else
				return MISSING;
		}

		public void FillDictionnary(int fileId, Dictionary<string, string> dico)
		{
			// Keys are copied to a list first, then each value is treated as a text key and
			// replaced, e.g. {"title": "menu.title"} becomes that text or MISSING.
			List<string> keys = new List<string>(dico.Keys);
			for(int i=0; i < keys.Count; i++)
				dico[keys[i]] = GetText(fileId, dico[keys[i]]);
		}

		public void Clean()
		{
			// The id counter is not reset, so files loaded again get new ids.
			_fileToKeyToText.Clear();
			_fileToId.Clear();
		}

		public Language GetLang()
		{
			return _currentLang;
		}
	}
}
