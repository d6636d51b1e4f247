/*
 * Generic contract exposing a read-only ID whose type the implementer chooses.
 */
namespace AlneTia.Controls
{
	public interface IIdentifiable<T>
	{
		T ID { get; }
	}
}
