// Part of the headless stand-in for the Unity engine: Material and Shader. Nothing is shaded: a
// material keeps its shader, properties and keywords in dictionaries. With no shader source to read,
// HasProperty answers whether the property has been set.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Shader : Object
	{
		Shader() { }

		static readonly Dictionary<string, Shader> shaders = new Dictionary<string, Shader>();

		// No shader files exist here: every name finds a blank shader of that name.
		public static Shader Find(string name)
		{
			Shader shader;
			if (!shaders.TryGetValue(name, out shader) || shader == null)
			{
				shader = new Shader();
				shader.name = name;
				shaders[name] = shader;
			}
			return shader;
		}
	}

	public class Material : Object
	{
		readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
		readonly HashSet<string> keywords = new HashSet<string>();

		public Material(Shader shader)
		{
			this.shader = shader;
			renderQueue = 2000;
		}

		public Material(Material source)
		{
			name = source.name;
			shader = source.shader;
			renderQueue = source.renderQueue;
			colors = new Dictionary<string, Color>(source.colors);
			floats = new Dictionary<string, float>(source.floats);
			textures = new Dictionary<string, Texture>(source.textures);
			keywords = new HashSet<string>(source.keywords);
		}

		public Shader shader { get; set; }
		public int renderQueue { get; set; }

		public void SetColor(string name, Color value) { colors[name] = value; }
		public void SetFloat(string name, float value) { floats[name] = value; }
		public void SetInt(string name, int value) { floats[name] = value; }
		public void SetTexture(string name, Texture value) { textures[name] = value; }

		public Color GetColor(string name)
		{
			Color value;
			return colors.TryGetValue(name, out value) ? value : Color.white;
		}

		public Texture GetTexture(string name)
		{
			Texture value;
			return textures.TryGetValue(name, out value) ? value : null;
		}

		public bool HasProperty(string name) { return colors.ContainsKey(name) || floats.ContainsKey(name) || textures.ContainsKey(name); }

		public void EnableKeyword(string keyword) { keywords.Add(keyword); }
		public void DisableKeyword(string keyword) { keywords.Remove(keyword); }
	}
}
