// Stand-in for UnityEngine.Behaviour: a component that can be enabled.
namespace UnityEngine
{
	public class Behaviour : Component
	{
		internal bool _enabled = true;

		public bool enabled
		{
			get { return _enabled; }
			set
			{
				if (_enabled == value)
					return;
				_enabled = value;
				if (_gameObject != null && _gameObject.activeInHierarchy && !_gameObject.isAsset)
					PlayerLoop.SetEnabled(this, value);
			}
		}

		public bool isActiveAndEnabled
		{
			get { return _enabled && _gameObject.activeInHierarchy; }
		}
	}
}
