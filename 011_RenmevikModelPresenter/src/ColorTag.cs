namespace Renmevik.Model.Presenter
{
	/// <summary>
	/// ids of the 8 standard color tags of the application (edit and special)
	/// </summary>
	public enum ColorTag
	{
		/// <summary>
		/// Color is undefined, which is also the default value of ColorTag enumeration..
		/// </summary>
		ColorUndefined = -1,
		/// <summary>
		/// First Color (first color button on segment edit tab)
		/// </summary>
		Color1,
		/// <summary>
		/// Second Color (second color button on segment edit tab)
		/// </summary>
		Color2,
		/// <summary>
		/// Third Color (third color button on segment edit tab)
		/// </summary>
		Color3,
		/// <summary>
		/// Fourth Color (fourth color button on segment edit tab)
		/// </summary>
		Color4,
		/// <summary>
		/// Fifth Color (fifth color button on segment edit tab)
		/// </summary>
		Color5,
		/// <summary>
		/// Sixth Color (sixth color button on segment edit tab)
		/// </summary>
		Color6,
		/// <summary>
		/// Seventh Color (seventh color button on segment edit tab)
		/// </summary>
		Color7,
		/// <summary>
		/// Eighth Color (eighth color button on segment edit tab)
		/// </summary>
		Color8,
		// Named colours, in the palette order of the presenter styles
		None = ColorUndefined,
		Red = Color1,
		Orange = Color2,
		Yellow = Color3,
		Green = Color4,
		Cyan = Color5,
		Blue = Color6,
		Violet = Color7,
		Magenta = Color8,
		// The styles draw Magenta as grey
		Gray = Magenta,
		grey = Magenta,
		// The colour picker offers Yellow under this name
		Constrasting = Yellow,
		C = Color1
	}
}
