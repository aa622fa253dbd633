CREATE TABLE QcItemLevel (
  Id bigint PRIMARY KEY,
  MachineId integer,
  ItemId integer,
  LevelType smallint,
  Density varchar,
  TargetValue numeric,
  Sd numeric,
  Cv numeric,
  Status smallint,
  ReferTargetValue numeric,
  ReferSd numeric,
  ReferCv numeric,
  ReagentId bigint,
  LevelBatch varchar
);
