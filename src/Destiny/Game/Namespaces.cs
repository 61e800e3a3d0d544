// Namespaces that files of the game import; declared here so those using directives resolve.
// No file in src/Destiny/Game uses a type from them.
namespace Destiny.Collision { }
namespace Destiny.Collision2d { }
namespace Destiny.Config { }
namespace Destiny.Core { }
namespace Destiny.Core.Flow { }
namespace Destiny.Core.Network { }
namespace Destiny.Core.UI { }
namespace Destiny.IO { }
namespace Destiny.Net { }
namespace Destiny.Network { }
namespace Destiny.Packet { }
namespace Destiny.Window { }
namespace Destiny.Xml { }
