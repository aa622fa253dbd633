CREATE TABLE DictBreakpoint (
  Id bigint PRIMARY KEY,
  RangeType smallint,
  RangeId bigint,
  MediId integer,
  Description varchar,
  Paper varchar,
  KbI varchar,
  KbSdd varchar,
  KbS varchar,
  KbR varchar,
  MicS varchar,
  MicI varchar,
  MicR varchar,
  MicSdd varchar
);
