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
		Color8
	}
}
