// Namespaces that the scripts import but that hold none of the classes in this build. An empty
// declaration makes each of them known, so the imports compile.
namespace Destiny.Collision { }
namespace Destiny.Collision2d { }
namespace Destiny.ConDegree { }
namespace Destiny.Config { }
namespace Destiny.Core { }
namespace Destiny.Core.Flow { }
namespace Destiny.Core.Network { }
namespace Destiny.Core.UI { }
namespace Destiny.IO { }
namespace Destiny.Message.Game { }
namespace Destiny.Net { }
namespace Destiny.Network { }
namespace Destiny.Packet { }
namespace Destiny.Window { }
namespace Destiny.Xml { }
namespace UI { }
namespace UIElement { }
