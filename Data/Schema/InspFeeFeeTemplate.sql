CREATE TABLE InspFeeFeeTemplate (
  Id bigint PRIMARY KEY,
  TemplateId integer,
  FeeId bigint,
  Status bigint
);
