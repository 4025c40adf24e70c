// The game's own namespaces that files import (using ...;) but declare nothing in. Each stands
// empty so those using lines resolve.
namespace MyExtensionMethod { }
namespace UnityModule { }
namespace UnityModule.Manager { }
namespace Project_Utility { }
namespace __List__ { }
namespace __Package__ { }
namespace _User_Account__Enum { }
namespace Character { }
namespace Character.Setting { }
