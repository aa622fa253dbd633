CREATE TABLE DictGroupPurpose (
  Id integer PRIMARY KEY,
  SampleId integer,
  GroupId bigint,
  Name varchar,
  Status smallint,
  DefaultResults varchar,
  AutoPrint smallint
);
