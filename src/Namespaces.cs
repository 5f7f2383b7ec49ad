// Namespaces that the game's scripts import but take nothing from; each needs one type to exist.
namespace bririlin.common.util { class Imported { } }
namespace bririlin.unity.surface { class Imported { } }
namespace ext.telrotia { class Imported { } }
namespace java.util.regex { class Imported { } }
namespace kaisou.boss_raid { class Imported { } }
namespace kaisou.scenario { class Imported { } }
namespace kfw.net { class Imported { } }
namespace kfw.panel { class Imported { } }
namespace Mosframe { class Imported { } }
namespace system.billing.ui { class Imported { } }
namespace system.coin.ui { class Imported { } }
namespace system.secure { class Imported { } }
namespace system.sound { class Imported { } }
namespace system.talkingdata { class Imported { } }
namespace system.tapjoy.ui { class Imported { } }
namespace touchEffect.unity { class Imported { } }
namespace util { class Imported { } }
