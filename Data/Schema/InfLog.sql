CREATE TABLE InfLog (
  Id bigint PRIMARY KEY,
  Type smallint,
  SubmitData varchar,
  BackData varchar,
  RelationId varchar,
  CreateTime timestamp
);
