using System;
using System.IO;



using GARRETRA.EG.Tasks.TaskSDK;

namespace GARRETRA.EG.Tasks.BarLine
{
	/// <summary>
	/// Summary description for BarTextureUtility.
	/// Utility for managing bar textures.
	/// </summary>
	class BarTextureUtility
	{
		public static string SupportedFileTypesFilter = "*.bmp; *.jpg";

		/// <summary>
		/// Get the fully qualified name of the selected texture.
		/// This consists of the full texture path, plus the name of the
		/// selected texture starting with a '\' separator.
		/// </summary>
		/// <param name="model"></param>
		/// <returns></returns>
		public static string GetSelectedTextureQualifiedName(TaskModel model)
		{
			PropertyString pTexturePath = model.State.Properties["PropBarTexturePath"] as PropertyString;
			string texturePath = pTexturePath.Value;
			if (texturePath != null && texturePath.Length > 0)
			{
				string textureName = GetSelectedTextureName(model);
				if (textureName != null && textureName.Length > 0)
				{
					// A separator is added only when the path lacks one, so "C:\tex" and "C:\tex\"
					// both give "C:\tex\name.bmp".
					if (!texturePath.EndsWith("\\")) texturePath += "\\";
					texturePath += textureName;
					return texturePath;
				}
			}
			// An empty string is returned unless both the path and the texture name are non-empty.
			return String.Empty;
		}

		/// <summary>
		/// Get the name of the selected texture (no path information).
		/// </summary>
		/// <param name="model"></param>
		/// <returns></returns>
		public static string GetSelectedTextureName(TaskModel model)
		{
			PropertyOptionList pTexture = model.State.Properties["PropBarTexture"] as PropertyOptionList;
			Option selectedTexture = pTexture.Value;
			if (selectedTexture != null && selectedTexture.Description.Value != null && selectedTexture.Description.Value.Length > 0)
			{
				return selectedTexture.Description.Value;
			}
			return String.Empty;
		}

		/// <summary>
		/// Update the texture state information. This involves searching the specified folder
		/// to create the list of textures available for the current path. If a texture is
		/// specified then look through the list for a texture match and if none is found
		/// return the first option.
		/// </summary>
		/// <param name="model"></param>
		/// <param name="newTexturePath"></param>
		/// <param name="selectedTextureName"></param>
		public static void UpdateTextureState(TaskModel model, string newTexturePath, string selectedTextureName)
		{
			PropertyOptionList pTexture = model.State.Properties["PropBarTexture"] as PropertyOptionList;
			PropertyString pTexturePath = model.State.Properties["PropBarTexturePath"] as PropertyString;
			PropertyString pTextureName = model.State.Properties["PropBarTextureName"] as PropertyString;

			// The name property is optional, but without the option list or the path property
			// there is nothing to update.
			if (pTexture == null || pTexturePath == null)
				return;

			//
			// Clear any currently-cached options and texture path selected
			//
			pTexture.Options.Clear();

			//
			// Store texture path
			//
			pTexturePath.Value = newTexturePath;

			// The options stay cleared and no texture is selected when the path is empty or the
			// folder does not exist.
			if (pTexturePath.Value != null && pTexturePath.Value.Length > 0 && Directory.Exists(pTexturePath.Value))
			{
				//
				// Set the default filter as *.bmp;*.jpg so that we only provide a list of
				// files which are known to be able to be used as a texture fill
				//
				string filter = SupportedFileTypesFilter;

				//
				// Create a list of all matching file patterns
				//
				string[] patternArray;
				string patternCandidate;
				System.Collections.ArrayList patterns = new System.Collections.ArrayList();

				patternArray = filter.Split(new char[] { ';' });
				foreach(string s in patternArray)
				{
					// Patterns are trimmed and lower-cased so that " *.bmp" and "*.BMP" both
					// match; entries without a "*." prefix and duplicates are dropped.
					patternCandidate = s.Trim().ToLower();
					if (patternCandidate.Length > 0 && patternCandidate.StartsWith("*.") && !patterns.Contains(patternCandidate))
					{
						//
						// Add valid qualifier
						//
						patterns.Add(patternCandidate);
					}
				}

				int i = 0;
				// Keys come from the file's position in the full directory listing, counted before
				// filtering, so skipped files leave gaps in the numbering; D8 pads each key to
				// eight digits, e.g. the fourth file gets "00000003".
				foreach(string f in Directory.GetFiles(pTexturePath.Value))
				{
					FileInfo info = new FileInfo(f);
					// An empty pattern list or a "*.*" entry accepts every file; otherwise the
					// lower-cased extension with a leading '*' must equal a pattern, e.g. ".JPG"
					// becomes "*.jpg".
					if (patterns.Count == 0 || patterns.Contains("*.*") || patterns.Contains("*" + info.Extension.ToLower()))
					{
						pTexture.Options.Add(i.ToString("D8"), string.Empty, null);
						pTexture.Options[i.ToString("D8")].Description.ForceToLiteral = info.Name;
					}
					i++;
				}

				if (pTextureName != null)
					pTextureName.Value = selectedTextureName;

				if (pTexture.Options.Count > 0)
				{
					//
					// Match texture from earlier created list if exists
					//
					if (selectedTextureName != null && selectedTextureName.Length > 0)
					{
						bool matched = false;
						foreach(Option curOption in pTexture.Options)
						{
							// Texture names match case-insensitively, so "Brick.BMP" selects
							// "brick.bmp"; when nothing matches, the first listed file is
							// selected.
							if (String.Compare(curOption.Description.Value, selectedTextureName, true) == 0)
							{
								pTexture.Value = curOption;
								matched = true;
								break;
							}
						}
						if (!matched)
							pTexture.Value = pTexture.Options[0];
					}
					else
						pTexture.Value = pTexture.Options[0];
				}
			}
		}
	}
}
