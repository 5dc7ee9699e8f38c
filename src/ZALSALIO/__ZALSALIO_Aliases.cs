// The dealers name these message namespaces by their last part (p010_BattleOp.ZALSALIO_...) next
// to "using ZALSALIO;", which does not bring nested namespaces into scope; these aliases do.
global using p008_CustomGameOpt = ZALSALIO.p008_CustomGameOpt;
global using p009_LevelOp = ZALSALIO.p009_LevelOp;
global using p010_BattleOp = ZALSALIO.p010_BattleOp;
