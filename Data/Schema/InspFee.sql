CREATE TABLE InspFee (
  Id bigint PRIMARY KEY,
  FeeName varchar,
  FeeSname varchar,
  InspPrice numeric,
  FeeType smallint,
  InspType smallint,
  Status smallint,
  PrintFlag smallint,
  SupportFree smallint,
  WbCode varchar,
  PyCode varchar,
  HspId integer,
  SampleId integer,
  FlagMaterial smallint,
  SingleRela smallint
);
