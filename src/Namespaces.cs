// Namespaces that the game's files import but from which no type is used.
namespace Velravik.Model { }
namespace Velravik.Net.Message { }
namespace Weltavex { }
namespace Cyrabex.InternationalData { }
namespace Game.FrameWork { }
namespace Game.FrameWork.Facades { }
namespace Game.FrameWork.Cmd { }
namespace Game.FrameWork.Core { }
namespace Game.FrameWork.Net { }
namespace Game.FrameWork.Utils { }
namespace Game.FrameWork.MVC.view { }
namespace Game.Puremvc.patterns.command { }
namespace Kit { }
namespace P { }
namespace PureMVC.Core { }
namespace PureMVC.Patterns { }
namespace ghostencoding { }
