/*
 * Six modes; an unset field of this type holds PIECEWISE_PREVIOUS, the zero value.
 */
namespace Renmevik.Model.Data
{
	public enum InterpolationMode
	{
		PIECEWISE_PREVIOUS,
		PIECEWISE_NEXT,
		PIECEWISE_NEAREST,
		PIECEWISE_LINEAR,
		RUNNINGTIME,
		COUNTDOWN,
	}
}
