CREATE TABLE InfInspSynch (
  Id bigint PRIMARY KEY,
  SoftId integer,
  Type smallint,
  RelationId varchar,
  CreateTime timestamp
);
