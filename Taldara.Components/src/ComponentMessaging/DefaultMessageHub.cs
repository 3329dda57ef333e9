using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Taldara.Components.ComponentMessaging
{
	/// <summary>
	/// Message hub that keeps its subscribers in memory. A message goes to the handlers of its
	/// exact type only, not to those of its base types. Handlers are held strongly until they are
	/// unsubscribed.
	/// </summary>
	public class DefaultMessageHub : IMessageHub
	{
		private readonly object _lock = new object();
		private readonly Dictionary<Type, List<Delegate>> _handlers = new Dictionary<Type, List<Delegate>>();
		private readonly Dictionary<Type, List<Type>> _senders = new Dictionary<Type, List<Type>>();

		public virtual void Register<TMessage, TSender>()
		{
			lock (_lock)
			{
				if (!_senders.TryGetValue(typeof(TMessage), out var senders))
				{
					_senders[typeof(TMessage)] = senders = new List<Type>();
				}
				senders.Add(typeof(TSender));
			}
		}

		public virtual void Subscribe<TMessage>(Func<TMessage, Task> handler)
		{
			if (handler == null) throw new ArgumentNullException(nameof(handler));

			lock (_lock)
			{
				if (!_handlers.TryGetValue(typeof(TMessage), out var handlers))
				{
					_handlers[typeof(TMessage)] = handlers = new List<Delegate>();
				}
				handlers.Add(handler);
			}
		}

		public virtual void Unsubscribe<TMessage>(object subscriber)
		{
			lock (_lock)
			{
				if (_handlers.TryGetValue(typeof(TMessage), out var handlers))
				{
					handlers.RemoveAll(handler => ReferenceEquals(handler.Target, subscriber));
				}
			}
		}

		public virtual async Task SendAsync<TMessage>(TMessage message)
		{
			Func<TMessage, Task>[] handlers;
			lock (_lock)
			{
				// A copy, so that handlers may subscribe or unsubscribe while the message is sent.
				handlers = _handlers.TryGetValue(typeof(TMessage), out var list)
					? list.Cast<Func<TMessage, Task>>().ToArray()
					: new Func<TMessage, Task>[0];
			}

			foreach (var handler in handlers)
			{
				await (handler(message) ?? Task.CompletedTask);
			}
		}
	}
}
