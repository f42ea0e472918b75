/*
 * Declares a string-keyed event bus: handlers register per message name, and TriggerEvent passes
 * one object payload.
 */
namespace GunEvent

{
	public interface EventInterface

	{

		void RegisterEventProcess(string msg, EventProcess func);

		void UnRegisterEventProcess(string msg, EventProcess func);

		void TriggerEvent(string msg, object obj);

	}

	//方法指针

	public delegate void EventProcess(object obj);

}
