CREATE TABLE QcAnalysisPoint (
  Id bigint PRIMARY KEY,
  MachineId integer,
  ReagentId bigint,
  ItemId integer,
  Number smallint,
  Date timestamp,
  LevelType smallint,
  RuleType smallint,
  ReceiveFlag smallint,
  Result numeric,
  Note varchar,
  FlagRandom smallint,
  RuleInfo varchar,
  Status smallint,
  CheckId bigint,
  LoseId bigint,
  TimeRange varchar
);
