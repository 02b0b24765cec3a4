/*
 * Stand-in for the J# class-library interfaces java.lang.Runnable and
 * java.io.Serializable, which Request and StopListener implement.
 */
namespace java.lang
{
	public interface Runnable
	{
		void run();
	}
}

namespace java.io
{
	public interface Serializable
	{
	}
}
